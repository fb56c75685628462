/*
 * Drives level-up rewards and unlocked-item bookkeeping across the room, character, coloring and
 * food controllers. On start it re-applies any stored chest purchases to the five decor and
 * character controllers. SetNewLevelUpDrop gathers every element unlocked at the current level,
 * fills the reward buttons with an icon and a localized, line-wrapped name for each, then grants
 * coins and diamonds from the per-level tables. DoubleReward grants the same amounts again and
 * opens the doubled-reward dialog. The current language, read from the "jezik" preference, chooses
 * both the text wrapping width and the font.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemsControllScript : MonoBehaviour
{
    public AudioSource zvukMagija;
    public AudioSource zvukKoini;
    public DecorDnevna livingControll;
    public DecorKuhinja kitchenControll;
    public DecorKupatilo bathroomControll;
    public DecorSpavaca bedroomControll;
    public DressCharacter characterControll;
    public StonesColoringLevelControler stonesColoringControll;
    public FrizideriSvi frizideriControll;
    public CoinsKontroler kontrolaNovcica;
    public KontrolaZvuka soundsControll;
    public DressUpLocalization dressLocalization;
    public xmlParserKojiVracaTekst xmlParser;

    [Header("NoviLevelUpDrop")]
    public Text kolicinaNovcicaKojaSeDodajeTextNajnovijiLvlUp;
    public Text kolicinaDijamanataKojaSeDodajeTextNajnovijiLvlUp;

    /// <summary>
    /// These arrays are used in parallel by index: button i shows image slike[i] and label
    /// tekstovi[i]. Both need at least as many entries as dugmici, because SetNewLevelUpDrop fills
    /// up to dugmici.Length of them.
    /// </summary>
    public Image[] slike;
    public Text[] tekstovi;
    public Sprite[] ikonice;
    public GameObject[] dugmici;


    [Header("Level Up")]
    public GameObject[] levelUpItem;
    public TextMesh levelNumber;
    public TextMesh brojKoina1LevelUp;
    public TextMesh brojDijamanata1LevelUp;
    public Transform goreKoini;
    public Transform goreDijmanti;
    public KontrolaProtokaKrozEkrane kotrolaProtoka;

    [Header("Level Up Kad Raste")]
    public GameObject levelUpRasteItem0;
    public GameObject levelUpRasteItem1;
    public GameObject levelUpRasteItem2;
    public TextMesh levelNumberRaste;
    public TextMesh levelNumberIzaRaste;
    public TextMesh brojKoina1LevelUpRaste;
    public TextMesh brojKoina2LevelUpRaste;

    [Header("Level Up Max")]
    public GameObject[] levelUpItemMax;
    public TextMesh levelNumberMax;
    public TextMesh brojKoina1Max;
    public TextMesh brojDijamanata1Max;
    public Transform goreKoiniMax;
    public Transform goreDijmantiMax;

    private int pomIndex = 2;

    /// <summary>
    /// Rewards for levels 1 to 29, read with a 1-based level. Coins start at 50 and rise by 10 per
    /// level, reaching 330 at level 29. Past the end of the table, DodajKoine and DodajDijamente
    /// return fixed amounts instead.
    /// </summary>
    private int[] brojKoinaPolevelu = { 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200, 210, 220, 230, 240, 250, 260, 270, 280, 290, 300, 310, 320, 330 };
    private int[] brojDijamanataPolevelu = { 1, 2, 3, 4, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 6, 7, 8, 9, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 };


    void Start()
    {
        ProveriZaSvakiSlucaj();
    }

    /// <summary>
    /// Only the presence of each purchase key is checked, and its stored value is ignored. Every
    /// start re-applies each bought chest, so unlocks hold after a restart. With several chests
    /// bought, UnlockBoughtItems runs once for each.
    /// </summary>
    void ProveriZaSvakiSlucaj()
    {
        if (PlayerPrefs.HasKey("kovceg1kupljen"))
        {
            UnlockBoughtItems(Konstante.DayType.Chest1);
        }
        if (PlayerPrefs.HasKey("kovceg2kupljen"))
        {
            UnlockBoughtItems(Konstante.DayType.Chest2);
        }
        if (PlayerPrefs.HasKey("kovceg3kupljen"))
        {
            UnlockBoughtItems(Konstante.DayType.Chest3);
        }
    }



    //Easier Level testing
    public void UnlockAllElementsForTesting()
    {
        livingControll.UnlockAllElementsForTesting();
        kitchenControll.UnlockAllElementsForTesting();
        bathroomControll.UnlockAllElementsForTesting();
        bedroomControll.UnlockAllElementsForTesting();
        characterControll.UnlockAllElementsForTesting();
    }

    /// <summary>
    /// The lists are joined in a fixed order: living room, kitchen, bathroom, bedroom, character,
    /// stones and coloring, then food. When there are more elements than buttons, SetNewLevelUpDrop
    /// shows only the first dugmici.Length of them, so this order decides which elements are left
    /// out.
    /// </summary>
    List<LevelElement> CheckAllElementsOnLevel(int level)
    {
        List<LevelElement> listaLiving = livingControll.ReturnElementsOnLevel(level);
        List<LevelElement> listaKitchen = kitchenControll.ReturnElementsOnLevel(level);
        List<LevelElement> listaBathroom = bathroomControll.ReturnElementsOnLevel(level);
        List<LevelElement> listaBedroom = bedroomControll.ReturnElementsOnLevel(level);
        List<LevelElement> listaDress = characterControll.ReturnElementsOnLevel(level);
        List<LevelElement> stonesListBojanke = stonesColoringControll.ReturnElementsOnLevel(level);
        List<LevelElement> frizideriSviListFood = frizideriControll.ReturnElementsOnLevel(level);
        List<LevelElement> spojiveElement = new List<LevelElement>();
        Debug.Log("Duzina listaLiving je: " + listaLiving.Count);
        Debug.Log("Duzina listaKitchen je: " + listaKitchen.Count);
        Debug.Log("Duzina listaBathroom je: " + listaBathroom.Count);
        Debug.Log("Duzina listaBedroom je: " + listaBedroom.Count);
        Debug.Log("Duzina listaDress je: " + listaDress.Count);
        Debug.Log("Duzina liste bojanke i stones je: " + stonesListBojanke.Count);
        Debug.Log("Duzina listaHrana je: " + frizideriSviListFood.Count);
        spojiveElement.AddRange(listaLiving);
        spojiveElement.AddRange(listaKitchen);
        spojiveElement.AddRange(listaBathroom);
        spojiveElement.AddRange(listaBedroom);
        spojiveElement.AddRange(listaDress);
        spojiveElement.AddRange(stonesListBojanke);
        spojiveElement.AddRange(frizideriSviListFood);
        return spojiveElement;
    }

    /// <summary>
    /// Unity calls this with true when the app goes to the background. The count is taken only on
    /// pause, not on resume.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            PrebrojNevidjeneStvari();
        }
    }

    /// <summary>
    /// Adds the stored count of unopened stickers to the new-element counts from the five decor and
    /// character controllers. The total is written only to the log; nothing is stored or returned.
    /// </summary>
    void PrebrojNevidjeneStvari()
    {
        int sumNeopened = 0;
        int neotvoreni = PlayerPrefs.GetInt("NeotvoreniStikeri", 0);
        sumNeopened += neotvoreni;
        sumNeopened += livingControll.CountNewElements();
        sumNeopened += kitchenControll.CountNewElements();
        sumNeopened += bathroomControll.CountNewElements();
        sumNeopened += bedroomControll.CountNewElements();
        sumNeopened += characterControll.CountNewElements();
        Debug.Log("UKUPNO NOVIH ELEMENATA: " + sumNeopened);
    }

   

    void Update()
    {

    }



    /// <summary>
    /// The level is 1-based: level 1 reads element 0. For example, level 3 gives 70 coins, and any
    /// level above 29 gives 350.
    /// </summary>
    public int DodajKoine(int level)
    {
        if (level <= brojKoinaPolevelu.Length)
        {
            return brojKoinaPolevelu[level - 1];
        }
        else
        {
            return 350;
        }

    }
    /// <summary>
    /// Same lookup as DodajKoine on the diamond table. Level 3 gives 3 diamonds, level 15 gives 6,
    /// and any level above 29 gives 15.
    /// </summary>
    public int DodajDijamente(int level)
    {
        if (level <= brojDijamanataPolevelu.Length)
        {
            return brojDijamanataPolevelu[level - 1];
        }
        else
        {
            return 15;
        }

    }

    /// <summary>
    /// Inserts at most one line break, after the last space found before position 18 (position 11
    /// for Japanese). Only text longer than 17 characters (10 for Japanese) is changed. For
    /// example, in "Green velvet sofa cover" the spaces are at 5, 12 and 17, so a break goes in at
    /// 18, giving "Green velvet sofa \ncover". Text with no space inside that range is returned
    /// unchanged.
    /// </summary>
    string SrediTekst(string txt)
    {
        string trenutno = PlayerPrefs.GetString("jezik", "Engleski");
        int index = -1;
        if (trenutno == "Japanski")
        {
            if (txt.Length > 10)
            {
                for (int i = 0; i < txt.Length; i++)
                {
                    if (i < 11 && txt[i] == ' ')
                    {
                        index = i;
                    }
                }
                if (index != -1)
                {
                    txt = txt.Insert(index + 1, "\n");
                }
            }
        }
        else
        {
            if (txt.Length > 17)
            {
                for (int i = 0; i < txt.Length; i++)
                {
                    if (i < 18 && txt[i] == ' ')
                    {
                        index = i;
                    }
                }
                if (index != -1)
                {
                    txt = txt.Insert(index + 1, "\n");
                }
            }
        }
        return txt;
    }
    /// <summary>
    /// Fonts are set first, so labels already carry the language's font when their text is assigned
    /// below.
    /// </summary>
    public void SetNewLevelUpDrop()
    {
        for (int i = 0; i < tekstovi.Length; i++) {
            SetTextElementFont(tekstovi[i]);
        }
        List<LevelElement> lista = CheckAllElementsOnLevel(Konstante.level);
        NoviLevelUp.levelNumberText = Konstante.level.ToString();
        int brojElementaNaListi = lista.Count;
        // Each button is shown or hidden by whether an element exists for its slot. Buttons beyond
        // the element count are hidden, so a level with no new elements shows none.
        for (int i = 0;i < dugmici.Length; i++) {
            if (i < brojElementaNaListi)
            {
                dugmici[i].SetActive(true);
            }
            else
            {
                dugmici[i].SetActive(false);
            }
        }
        // The count is clamped here so the fill loop never reads past the buttons. The clamped
        // count is also what gets reported as the number of rewards.
        if (brojElementaNaListi > dugmici.Length) {
            brojElementaNaListi = dugmici.Length;
        }
        for (int i = 0; i < brojElementaNaListi; i++) {

            int index = ChangeTypeToIconIndex(lista[i].typeOfElement);
            Debug.Log(lista[i].nameOfElementIndex);
            // The dress localization name is the default label. It is replaced below for food and
            // game stones, which take their names from the interface text instead.
            string tekst = dressLocalization.VratiMiTekst(lista[i].nameOfElementIndex);
            if (lista[i].typeOfElement == TypeOfDressElement.Hrana)
            {
                // For food, nameOfElementIndex 0 to 5 maps to interface text ids in a fixed,
                // non-sequential order. Any other index keeps the dress localization text.
                if (lista[i].nameOfElementIndex == 0)
                {
                    tekst = xmlParser.VratiMiTekstInterfejs(188); }
                else if(lista[i].nameOfElementIndex == 1)
                {
                    tekst = xmlParser.VratiMiTekstInterfejs(190);
                }
                else if (lista[i].nameOfElementIndex == 2)
                {
                    tekst = xmlParser.VratiMiTekstInterfejs(193);
                }
                else if (lista[i].nameOfElementIndex == 3)
                {
                    tekst = xmlParser.VratiMiTekstInterfejs(191);
                }
                else if (lista[i].nameOfElementIndex == 4)
                {
                    tekst = xmlParser.VratiMiTekstInterfejs(189);
                }
                else if (lista[i].nameOfElementIndex == 5)
                {
                    tekst = xmlParser.VratiMiTekstInterfejs(192);
                }

            }
            if (lista[i].typeOfElement == TypeOfDressElement.GameStones)
            {
                
                    // Every game stones element gets the same interface text, whatever its name
                    // index.
                    tekst = xmlParser.VratiMiTekstInterfejs(198);
                
            }
            tekst = SrediTekst(tekst);

            slike[i].sprite = ikonice[index];
            tekstovi[i].text = tekst;
        }
        // Stickers are added before the currency grant. Each grant goes to the coin controller
        // together with setting its label.
        kotrolaProtoka.DodajKesicuStikera();
        int dijaAdd = DodajDijamente(Konstante.level);
        // The diamond label is written only when diamonds are granted; otherwise it keeps its
        // earlier text. Coins are granted the same way in both branches.
        if (dijaAdd > 0)
        {
            kontrolaNovcica.PovecajBrojDijamanata(dijaAdd);
            string dijamantatext = dijaAdd.ToString();
            kolicinaDijamanataKojaSeDodajeTextNajnovijiLvlUp.text = dijamantatext;


            int coinAdd = DodajKoine(Konstante.level);
            if (coinAdd > 0)
            {
                kontrolaNovcica.PovecajBrojKoina(coinAdd);
                string coinTekst = coinAdd.ToString();
                kolicinaNovcicaKojaSeDodajeTextNajnovijiLvlUp.text = coinTekst;
            }

        }
        else
        {
            int coinAdd = DodajKoine(Konstante.level);
            if (coinAdd > 0)
            {
                kontrolaNovcica.PovecajBrojKoina(coinAdd);
                string coinTekst = coinAdd.ToString();
                kolicinaNovcicaKojaSeDodajeTextNajnovijiLvlUp.text = coinTekst;
            }

        }
        // Reports the clamped count, which is at most dugmici.Length, not the full number of
        // elements on the level.
        NoviLevelUp.brojNagrada = brojElementaNaListi;
    }

    public void SetLevelUp()
    {
    }

    public void SetLevelUpRaste()
    {
    }

    public void SetLevelUpMax()
    {
    }

    /// <summary>
    /// Grants this level's coins and diamonds once more. If SetNewLevelUpDrop already granted them,
    /// the total becomes twice the base, and that is the figure the dialog fields hold. At level 3,
    /// for example, 70 coins and 3 diamonds are added, and the dialog is given 140 and 6.
    /// </summary>
    public void DoubleReward()
    {
        int DIJAMANTI = DodajDijamente(Konstante.level);
        int KOINI = DodajKoine(Konstante.level);
        if (KOINI > 0)
        {
            kontrolaNovcica.PovecajBrojKoina(KOINI);
        }
        if (DIJAMANTI > 0)
        {
            kontrolaNovcica.PovecajBrojDijamanata(DIJAMANTI);
        }
        RewardDijalogDoubleReward.coins = KOINI * 2;
        RewardDijalogDoubleReward.diamonds = DIJAMANTI * 2;
        kotrolaProtoka.UpaliRewardDoubledDijalog();
    }

    /// <summary>
    /// Plays a fixed sequence of sounds. Sound 18 plays at once, then 13, 14 and 15 follow at 1.65
    /// s, 2.0 s and 2.35 s. Sound 16 plays at 2.75 s only when imaTreci is true. The coroutine ends
    /// at 3.25 s in total.
    /// </summary>
    IEnumerator PustiZvukeLevelUp(bool imaTreci)
    {
        KontrolaZvuka.kontrolaZvuka.PustiZvuk(18);
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(0.65f);
        KontrolaZvuka.kontrolaZvuka.PustiZvuk(13);
        yield return new WaitForSeconds(0.35f);
        KontrolaZvuka.kontrolaZvuka.PustiZvuk(14);
        yield return new WaitForSeconds(0.35f);
        KontrolaZvuka.kontrolaZvuka.PustiZvuk(15);
        yield return new WaitForSeconds(0.4f);
        if (imaTreci) {
            KontrolaZvuka.kontrolaZvuka.PustiZvuk(16);
        }
        yield return new WaitForSeconds(0.4f);
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// A shorter version of the level-up sequence: sound 18, then sound 13 after 1.65 s. It ends at
    /// 2.1 s in total.
    /// </summary>
    IEnumerator PustiZvukeLevelUpMax()
    {
        KontrolaZvuka.kontrolaZvuka.PustiZvuk(18);
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(0.65f);
        KontrolaZvuka.kontrolaZvuka.PustiZvuk(13);
        yield return new WaitForSeconds(0.35f);
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Passes the chest type to the living room, kitchen, bathroom, bedroom and character
    /// controllers. The stones and food controllers are not given it.
    /// </summary>
    public void UnlockBoughtItems(Konstante.DayType kojiTip)
    {
        livingControll.SetItemsUnlocked(kojiTip);
        kitchenControll.SetItemsUnlocked(kojiTip);
        bathroomControll.SetItemsUnlocked(kojiTip);
        bedroomControll.SetItemsUnlocked(kojiTip);
        characterControll.SetItemsUnlocked(kojiTip);
    }

    /// <summary>
    /// Groups element types into icon slots. Slots 0 to 5 are one per character part, 6 is the
    /// living room, 7 the kitchen, 8 the bathroom, 9 the bedroom, 10 coloring and stones, and 13
    /// food. Any unlisted type falls back to slot 0. Because food uses 13, ikonice needs at least
    /// 14 sprites.
    /// </summary>
    int ChangeTypeToIconIndex(TypeOfDressElement type)
    {
        switch (type)
        {
            case TypeOfDressElement.Oci:
                return 0;
            case TypeOfDressElement.Krzna:
                return 1;
            case TypeOfDressElement.Kostimi:
                return 2;
            case TypeOfDressElement.Outfits:
                return 3;
            case TypeOfDressElement.Naocare:
                return 4;
            case TypeOfDressElement.KapeKose:
                return 5;
            case TypeOfDressElement.KanvasiDnevna:
                return 6;
            case TypeOfDressElement.KonzoleDnevna:
                return 6;
            case TypeOfDressElement.PodoviDnevna:
                return 6;
            case TypeOfDressElement.TepisiDnevna:
                return 6;
            case TypeOfDressElement.ZidoviDnevna:
                return 6;
            case TypeOfDressElement.KuhinjskiElementi:
                return 7;
            case TypeOfDressElement.Frizideri:
                return 7;
            case TypeOfDressElement.ProzoriKuhinja:
                return 7;
            case TypeOfDressElement.Stoljnjaci:
                return 7;
            case TypeOfDressElement.ZidoviKuhinja:
                return 7;
            case TypeOfDressElement.Lavaboi:
                return 8;
            case TypeOfDressElement.Kade:
                return 8;
            case TypeOfDressElement.PodoviKupatilo:
                return 8;
            case TypeOfDressElement.TepisiKupatilo:
                return 8;
            case TypeOfDressElement.ZidoviKupatilo:
                return 8;
            case TypeOfDressElement.Lampe:
                return 9;
            case TypeOfDressElement.Kreveti:
                return 9;
            case TypeOfDressElement.ZidoviSpavaca:
                return 9;
            case TypeOfDressElement.Posteljine:
                return 9;
            case TypeOfDressElement.SlikeSpavaca:
                return 9;
            case TypeOfDressElement.ColoringBooks:
                return 10;
            case TypeOfDressElement.GameStones:
                return 10;
            case TypeOfDressElement.Hrana:
                return 13;
            default:
                return 0;
        }
        
        
    }

    /// <summary>
    /// Returns false for the six listed languages and true for every other language.
    /// </summary>
    bool ProveriJezikZaFont(string trenutni)
    {
        if(trenutni == "Arapski" || trenutni == "Japanski" || trenutni == "Kineski" || trenutni == "Koreanski" || trenutni == "Ruski" || trenutni == "Vijetnamski")
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// The font is left unchanged when no object named "xmlParser" is in the scene. Thai gets its
    /// own font. Languages outside the six that ProveriJezikZaFont lists get specijalniFont, and
    /// the six listed languages reach the last branch and get StandardFont.
    /// </summary>
    public void SetTextElementFont(Text tekst)
    {
        string trenutniJezik = PlayerPrefs.GetString("jezik", "Engleski");
        if (GameObject.Find("xmlParser") != null)
        {
            Transform xmlPares = GameObject.Find("xmlParser").transform;

            if (trenutniJezik == "Tajlandski")
            {
                tekst.font = xmlPares.GetComponent<xmlParser>().thaiFont;
            }
            else if (ProveriJezikZaFont(trenutniJezik))
            {
                tekst.font = xmlPares.GetComponent<xmlParser>().specijalniFont;
            }
            else if (trenutniJezik != "Tajlandski")
            {
                tekst.font = xmlPares.GetComponent<xmlParser>().StandardFont;
            }
        }
    }
}
