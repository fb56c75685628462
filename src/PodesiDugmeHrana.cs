/*
 * Sets up a food purchase button. When locked, it shows only the lock icon and the level that
 * unlocks the item. Otherwise it shows the icon for how the item is bought and, except for video,
 * its price.
 */
using UnityEngine;
using UnityEngine.UI;

public class PodesiDugmeHrana : MonoBehaviour
{
    /// <summary>
    /// Icons 0, 1 and 2 are picked by purchase type, and icon 3 is the lock.
    /// </summary>
    public GameObject[] icons;
    public Text cena;

    public void PodesiDugme(FrizideriSvi.TipKupovineHrane tip, int coins, bool zakljucano, int nivoOtkljucano)
    {
        if (zakljucano)
        {
            icons[0].SetActive(false);
            icons[1].SetActive(false);
            icons[2].SetActive(false);
            icons[3].SetActive(true);
            cena.transform.parent.gameObject.SetActive(false);
            // The level is written into the Text on the first child of the last child under the
            // lock icon's first child, so that hierarchy must stay as it is.
            icons[3].transform.GetChild(0).GetChild(icons[3].transform.GetChild(0).transform.childCount - 1).GetChild(0).GetComponent<Text>().text = nivoOtkljucano.ToString();
        }
        else
        {

            // Free, diamond and video map to icons 0, 1 and 2; any other type keeps the default 0.
            int pom = 0;
            if (tip == FrizideriSvi.TipKupovineHrane.Besplatno)
            {
                pom = 0;
            }
            else if (tip == FrizideriSvi.TipKupovineHrane.Dijamanti)
            {
                pom = 1;
            }
            else if (tip == FrizideriSvi.TipKupovineHrane.Video)
            {
                pom = 2;
            }
            // The loop turns on only the chosen icon, which also hides the lock icon left over
            // from a locked setup.
            for (int i = 0; i < icons.Length; i++)
            {
                if (i == pom)
                {
                    icons[i].SetActive(true);
                }
                else
                {
                    icons[i].SetActive(false);
                }

            }
            // Video purchases have no price, so the price box is hidden.
            if (pom == 2)
            {
                cena.transform.parent.gameObject.SetActive(false);
            }
            else
            {
                cena.transform.parent.gameObject.SetActive(true);
                cena.text = coins.ToString();
            }
        }
    }
}
