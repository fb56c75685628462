/*
 * Holds categories of unlockable elements set up in the Inspector and builds the list of what
 * unlocks at a given level. Every element whose unlockAtLvl equals the level becomes a
 * LevelElement carrying its localization index, size and its category's type. A GameStones entry
 * is appended at the end every time.
 */
using System.Collections.Generic;
using UnityEngine;


public class StonesColoringLevelControler : MonoBehaviour {
    [System.Serializable]
    public class ElementList : Malee.ReorderableArray<Element>{}
    [System.Serializable]
    public class Element
    {
        public string elementName;
        public int unlockAtLvl;
        public int localizationIndex;
        /// <summary>
        /// Defaults to 1 for new elements.
        /// </summary>
        public float localizationSize=1;
    }

    [System.Serializable]
    public class Category
    {
        public string categoryName;
		[Malee.Reorderable]
        public ElementList elements;
		/// <summary>
		/// One type applies to every element in the category and is copied into each matching
		/// LevelElement.
		/// </summary>
		public TypeOfDressElement tipOtklj=TypeOfDressElement.ColoringBooks;
    }
    [Space(10)]
    public Category[] catArray;

  
    public List<LevelElement> ReturnElementsOnLevel(int level)
    {
        List<LevelElement> levelEl= new List<LevelElement>();
        for (int i = 0; i < catArray.Length; i++)
        {
            for (int j = 0; j < catArray[i].elements.Length; j++)
            {
                if (catArray [i].elements [j].unlockAtLvl == level)
                {
                    LevelElement le = new LevelElement ();
                    le.level = level;
                    le.nameOfElementIndex = catArray [i].elements [j].localizationIndex;
                    le.sizeOfName = catArray [i].elements [j].localizationSize;
                    le.typeOfElement = catArray [i].tipOtklj;
                    levelEl.Add (le);
                }
            }

           
        }
        // Because this entry is added unconditionally, a level with no matching elements still
        // returns one item, and a level with two matches returns three.
        LevelElement le1 = new LevelElement ();
        le1.level = level;
        le1.nameOfElementIndex = 128;
        le1.sizeOfName = 1;
        le1.typeOfElement = TypeOfDressElement.GameStones; 
        levelEl.Add (le1);
        return levelEl;

    }
}
