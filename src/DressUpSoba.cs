/*
 * Runs a dress-up screen. Each frame it casts a ray from HUDCamera at the pointer, and a press and
 * release on the same collider less than 0.25 seconds apart counts as a click. A click goes to
 * category browsing, the select button, a shop, a dialog or the exit. Browsing moves logicScript
 * to another element of a category, then refreshes the highlighted category button, the name text,
 * the select button and the new-item badges in that order. The select button spends coins or
 * diamonds through the CoinsKontroler on ControlCoins or opens screens through the
 * KontrolaProtokaKrozEkrane on ControlFlow. Dragging on PozadinaCol spins rotateTransform about y,
 * and shared state such as balances, trade amounts and dialog flags lives in Konstante statics.
 */
using UnityEngine;

public class DressUpSoba : MonoBehaviour {

    public KontrolaAnimacija animacije;

    public DressCharacter logicScript;

    public PodesavanjeModela podModela;

    public Transform btn_Oci;
    public Transform btn_Krzna;
    public Transform btn_Naocare;
    public Transform btn3_Kostimi;
    public Transform btn3_OutFiti;
    public Transform btn3_KapeKose;

    public Transform btnLeft;
    public Transform btnRight;
    public Transform btnExit;
    public Transform btnFriends;
    public Transform btnSelect;
    public Transform btnCoins;
    public Transform btnDiamonds;
    public Transform btnScreenshot;
    public Transform btnManikir;
    public Transform btnMakeup;


    private Transform tempTransform;

    /// <summary>
    /// Indexed by category index. ButtonSetActive shows only the entry at the chosen index, so the
    /// array needs one entry for each category index that is used (0 to 5 here).
    /// </summary>
    public GameObject[] activeButtons;
    /// <summary>
    /// Indexed in step with the list from GetCategoryIndecesAndElementsNumberForUnseenElements.
    /// Each badge shows its count on a TextMesh on child 1, or on child 0 if child 1 has none.
    /// </summary>
    public GameObject[] newItemBadges;
    /// <summary>
    /// Shown when a browse click lands on an unseen element. It is hidden at the start of every
    /// browse click and whenever the select button switches to Selected.
    /// </summary>
    public GameObject newItemDugme;
    /// <summary>
    /// Category of the button highlighted last. The arrow buttons reuse it for every category
    /// except 2, which goes through aktivanIndeks.
    /// </summary>
    private int activeButtonIndex;

    public KontrolaZvuka soundScript;

    public GameObject kolajderZaRotate;

    public GameObject rotateTutorial;

    /// <summary>
    /// Static, so once IspitajIPosaljiNaFireBase clears it, later exits skip that check for the
    /// rest of the run.
    /// </summary>
    public static bool jednomPosaljiNaFirebase = true;

    public static bool outfitBoys;
    public static bool outfitGirls;


    /// <summary>
    /// Each value maps to one SelectButtonInterface type in SetSelectButton. LockedUntil maps to
    /// LockedUntilLevel, and the rest keep their names.
    /// </summary>
    public enum SelectButtonType { Selected, LockedUntil, Select, Premium, Buy, DialyBonus, InstallGame, GameStones, BuyDiamonds , WatchVideo};



    public TextMesh ElementName;
    public TextMesh ElementNameFront;

    public enum NextOrPrev { next, previous };

    public Transform ControlFlow;
    public Transform ControlCoins;
    public Camera HUDCamera;
    /// <summary>
    /// Time.time of the last press. A release on the same collider counts as a click only when less
    /// than 0.25 seconds have passed since then.
    /// </summary>
    private float vremeKlika;

    /// <summary>
    /// Drag state. It is set by a press on PozadinaCol and cleared by any release, and while it is
    /// set Update rewrites the y angle every frame.
    /// </summary>
    private bool poceoRotate;
    /// <summary>
    /// Pointer position at the press that started the drag. Horizontal movement is measured from
    /// here.
    /// </summary>
    private Vector3 pocetnaPozMis;
    public Transform rotateTransform;
    /// <summary>
    /// y Euler angle of rotateTransform when the drag began. The drag offset is subtracted from it.
    /// </summary>
    private float pocetnaRotacija;

    /// <summary>
    /// Category of the last category-button click, reset to 0 on enable. When it is 2 the arrows go
    /// through ClickOnCostumesButton and otherwise through ClickOnNonCostumesButton.
    /// </summary>
    private int aktivanIndeks;


    public ScreenShotKontroler screenShootKontroler;


    private bool firstTime = true;
    /// <summary>
    /// Name of the object pressed last. AnimacijaDugmeta clears the pressed state of this object on
    /// release, even if the pointer has moved to something else.
    /// </summary>
    private string pom = string.Empty;

    /// <summary>
    /// Finishes a purchase paid partly with diamonds. It takes the whole coin balance in
    /// Konstante.brojKoina plus Konstante.brojDijamantaZaTrade diamonds, so it relies on
    /// ClickedSelectedButton having stored that trade amount before it opened the exchange dialog.
    /// </summary>
    public void BuyItem()
    {
        ControlCoins.GetComponent<CoinsKontroler>().SmanjiBrojKoina(Konstante.brojKoina);
        ControlCoins.GetComponent<CoinsKontroler>().SmanjiBrojDijamanata(Konstante.brojDijamantaZaTrade);
        KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(8);
        // Marks the element bought, makes it the active prop and stores it as its category's
        // active data. The select button then shows Selected and the outfit is flagged as changed.
        logicScript.SetCurrentElementBought();
        logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
        logicScript.SetActiveDataForCategory(logicScript.getCurrentCategoryIndex());
        SetSelectButton(SelectButtonType.Selected);
        Konstante.promenioOutFit = true;
    }

    /// <summary>
    /// Pays for a level-locked element with Konstante.brojDijamanataZaUnlockNow diamonds. The
    /// locked branch of ClickedSelectedButton sets that amount before it opens the unlock dialog.
    /// </summary>
    public void UnlockNowItem()
    {
        ControlCoins.GetComponent<CoinsKontroler>().SmanjiBrojDijamanata(Konstante.brojDijamanataZaUnlockNow);
        KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(8);
        // The element is first marked unlocked now and then bought, followed by the same
        // make-active steps as a normal purchase.
        logicScript.setCurrentElementUnlockedNow();
        logicScript.SetCurrentElementBought();
        logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
        logicScript.SetActiveDataForCategory(logicScript.getCurrentCategoryIndex());
        SetSelectButton(SelectButtonType.Selected);
        Konstante.promenioOutFit = true;

    }

    /// <summary>
    /// Prepares the screen each time it is enabled. It shows the rotate hint and the drag collider,
    /// sets the dress-up flag, applies white ambient light and starts the idle animation.
    /// </summary>
    void OnEnable()
    {
        rotateTutorial.SetActive(true);
        kolajderZaRotate.SetActive(true);
     
        Konstante.dressUpSobaAktivna = true;
        podModela.PodesiModelDressUp();
        RenderSettings.ambientLight = Color.white;
        animacije.PustiIdleDressUp();

        // Starts on category 0, so the first arrow press browses category 0 unless a category
        // button is clicked first.
        aktivanIndeks = 0;


        // Refreshes the badges before anything is shown, so counts from the last visit do not
        // linger.
        CheckNewElements();


        ActivateArrows();
        // Displays the element that category 0 already has as current, instead of moving to a new
        // one, then highlights button 0 and shows that element's name.
        logicScript.ViewElement(0, logicScript.getCurrentElementIndex(0));
        MarkNonCostumesButton(0);
        SetElementText(logicScript.GetElementName(0, logicScript.getCurrentElementIndex(0)));

    }



    /// <summary>
    /// Rebuilds the new-item badges. All of them are hidden first, then only categories whose
    /// unseen count is above zero get a visible badge with that count. The list from logicScript
    /// must be no longer than newItemBadges, because each list index addresses the badge with the
    /// same index. For example, the list [0, 3, 0] leaves badges 0 and 2 hidden and shows "3" on
    /// badge 1.
    /// </summary>
    void CheckNewElements()
    {
        for (int i = 0; i < newItemBadges.Length; i++)
        {
            newItemBadges[i].gameObject.SetActive(false);
        }

        System.Collections.Generic.List<int> lista = new System.Collections.Generic.List<int>();

        // The list created just above is replaced here by the one logicScript returns.
        lista = logicScript.GetCategoryIndecesAndElementsNumberForUnseenElements();

        for (int i = 0; i < lista.Count; i++)
        {
            if (lista[i] > 0)
            {
                newItemBadges[i].SetActive(true);
                // Child 1 is preferred for the count text. Child 0 is used only when child 1 has
                // no TextMesh, and if neither has one the badge shows without a number.
                if (newItemBadges[i].transform.GetChild(1).GetComponent<TextMesh>() != null)
                {
                    newItemBadges[i].transform.GetChild(1).GetComponent<TextMesh>().text = lista[i].ToString();
                }
                else if (newItemBadges[i].transform.GetChild(0).GetComponent<TextMesh>() != null)
                {
                    newItemBadges[i].transform.GetChild(0).GetComponent<TextMesh>().text = lista[i].ToString();
                }
            }
        }
    }

    /// <summary>
    /// Buys the current element with coins only. The price is compared with Konstante.brojKoina. On
    /// success the coins are taken, the element becomes bought, active and Selected, and all
    /// dialogs are closed. Otherwise an error sound plays and the not-enough-coins dialog opens.
    /// </summary>
    public void KupiItemSkuplje()
    {

        if (logicScript.getCurrentElementPrice() <= Konstante.brojKoina)
        {
            soundScript.PustiZvukInterface(8);
            ControlCoins.GetComponent<CoinsKontroler>().SmanjiBrojKoina(logicScript.getCurrentElementPrice());
            logicScript.SetCurrentElementBought();
            logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
            logicScript.SetActiveDataForCategory(logicScript.getCurrentCategoryIndex());
            SetSelectButton(SelectButtonType.Selected);
            Konstante.promenioOutFit = true;

            ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UgasiSveDijaloge();

        }
        else
        {
            soundScript.PustiZvukInterface(2);
            // SetOnEnd runs before the dialog opens, the same step that comes before every other
            // dialog or shop this class opens.
            logicScript.SetOnEnd();
            ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliNotEnoughCoinsDijalog();

        }

    }


    /// <summary>
    /// Acts on a select-button click, depending on what kind of element is current. The checks run
    /// in a fixed order: already usable, premium (only without the full game), install-a-game,
    /// stones, coins, diamonds, video, then level-locked. The first match wins and the rest are
    /// skipped. This order differs from SetAppropriateSelectButton, so the label shown and the
    /// action taken are decided separately.
    /// </summary>
    private void ClickedSelectedButton()
    {
        if (logicScript.IsCurrentElementSelect())
        {
            // Tapping an element that is already selected plays sound 2 instead of 0, but it still
            // goes through the activation steps below.
            if (logicScript.IsCurrentElementSelected())
            {
                soundScript.PustiZvukInterface(2);
            }
            else
            {
                soundScript.PustiZvukInterface(0);
            }

            logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
            logicScript.SetActiveDataForCategory(logicScript.getCurrentCategoryIndex());
            SetSelectButton(SelectButtonType.Selected);
            Konstante.promenioOutFit = true;

        }
        else if (logicScript.IsCurrentElementPremium() && !Konstante.fullGame)
        {
            Debug.Log("Item je premium");
            soundScript.PustiZvukInterface(2);
            logicScript.SetOnEnd();
            // GetActiveData is paired with SetOnEnd before leaving for a shop. Exit, OnDisable and
            // the coin and diamond buttons use the same pair.
            logicScript.GetActiveData();
            Konstante.shopIzDressUp = true;
            ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliShopZaPremium();
        }
        else if (logicScript.IsCurrentElementForInstallGame())
        {
            soundScript.PustiZvukInterface(0);
            // InstallGame1 opens the AreYouYears dialog. Any other unlock type of an install-game
            // element opens the Espion dialog.
            if (logicScript.catArray[logicScript.getCurrentCategoryIndex()].elements[logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.InstallGame1)
            {
                ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().DijalogZaInstallGame(KontrolaProtokaKrozEkrane.InstallGame.AreYouYears);
            }
            else
            {
                ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().DijalogZaInstallGame(KontrolaProtokaKrozEkrane.InstallGame.Espion);
            }
        }
            else if (logicScript.IsCurrentElementForStones())
        {
            soundScript.PustiZvukInterface(0);
            // StickerCollection1 to 5 each select their own stone dialog. Any other unlock type
            // plays the click sound and opens nothing.
            if (logicScript.catArray[logicScript.getCurrentCategoryIndex()].elements[logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.StickerCollection1)
            {
                ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().PrikaziDijalogZaGameStone(KontrolaProtokaKrozEkrane.StoneName.FruitStone);
                
            }
            else if (logicScript.catArray[logicScript.getCurrentCategoryIndex()].elements[logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.StickerCollection2)
            {
                ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().PrikaziDijalogZaGameStone(KontrolaProtokaKrozEkrane.StoneName.SportsStone);
                
            }
            else if (logicScript.catArray[logicScript.getCurrentCategoryIndex()].elements[logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.StickerCollection3)
            {
                ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().PrikaziDijalogZaGameStone(KontrolaProtokaKrozEkrane.StoneName.AlphabetStone);
            }
            else if (logicScript.catArray[logicScript.getCurrentCategoryIndex()].elements[logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.StickerCollection4)
            {
                ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().PrikaziDijalogZaGameStone(KontrolaProtokaKrozEkrane.StoneName.SeaStone);

            }
            else if(logicScript.catArray[logicScript.getCurrentCategoryIndex()].elements[logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex())].tipOtklj == Konstante.DayType.StickerCollection5)
            {
                ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().PrikaziDijalogZaGameStone(KontrolaProtokaKrozEkrane.StoneName.NatureStone);
                
            }
        }
        else if (logicScript.IsCurrentElementBuyable())
        {
            // Coin purchase. If the balance covers the price, the coins are taken and the element
            // is activated. Otherwise the shortfall is converted into a diamond offer.
            if (logicScript.getCurrentElementPrice() <= Konstante.brojKoina)
            {
                soundScript.PustiZvukInterface(8);
                ControlCoins.GetComponent<CoinsKontroler>().SmanjiBrojKoina(logicScript.getCurrentElementPrice());
                logicScript.SetCurrentElementBought();
                logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
                logicScript.SetActiveDataForCategory(logicScript.getCurrentCategoryIndex());
                SetSelectButton(SelectButtonType.Selected);
                Konstante.promenioOutFit = true;
            }
            else
            {
                KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(2);
                // Works out the diamond trade as shortfall / 50, rounded to the nearest integer,
                // with a minimum of 1 for any shortfall up to 50. For a price of 230 and 100
                // coins, the shortfall is 130, 130 / 50 = 2.6 and the result is 3. A shortfall of
                // 40 gives 1.
                int cena = logicScript.getCurrentElementPrice();
                int koinikojifalisedocene = cena - Konstante.brojKoina;
                float brojdijamanata = koinikojifalisedocene / 50f;
                brojdijamanata = Mathf.RoundToInt(brojdijamanata);
                if (koinikojifalisedocene <= 50)
                {
                    brojdijamanata = 1;
                }



                logicScript.SetOnEnd();


                // The exchange dialog opens only when the player holds strictly more diamonds than
                // the trade amount. With exactly 3 diamonds and a trade of 3, the not-enough-coins
                // dialog opens instead. The shortfall and the trade amount are stored in Konstante
                // for BuyItem.
                if (Konstante.brojDijamanata > brojdijamanata)
                {
                    Konstante.brojKoinaKojiFaleDoCene = koinikojifalisedocene;
                    Konstante.brojDijamantaZaTrade = (int)brojdijamanata;

                    ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliMenjacnicuDijalog();
                }
                else
                {

                    ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliNotEnoughCoinsDijalog();


                }



            }


        }
        else if (logicScript.IsCurrentElementBuyableDiamonds())
        {
            // Diamond-priced elements use the same getCurrentElementPrice value, compared here
            // with the diamond balance instead of coins.
            if (logicScript.getCurrentElementPrice() <= Konstante.brojDijamanata)
            {
                soundScript.PustiZvukInterface(8);
                ControlCoins.GetComponent<CoinsKontroler>().SmanjiBrojDijamanata(logicScript.getCurrentElementPrice());
                logicScript.SetCurrentElementBought();
                logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
                logicScript.SetActiveDataForCategory(logicScript.getCurrentCategoryIndex());
                SetSelectButton(SelectButtonType.Selected);
                Konstante.promenioOutFit = true;
            }
            else
            {
                soundScript.PustiZvukInterface(2);
                logicScript.SetOnEnd();
                ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliShopZaDijamante();
            }
        }
        else if (logicScript.IsCurrentElementWatchVideo())
        {
            // Sends a message to the Komunikacija object only if it exists. Nothing else changes
            // here, and granting the element is done separately by OdgledaoVideoZaItem.
            if (GameObject.Find("Komunikacija") != null)
            {
                GameObject.Find("Komunikacija").SendMessage("PustiVideoReklame", "dressup");
            }

        }
        else if (logicScript.IsCurrentElementLocked())
        {
            Debug.Log("Zakljucan Upali Locked Unitil Level");
            // Stores the diamond cost for UnlockNowItem and the unlock level for the dialog before
            // the dialog opens.
            Konstante.brojDijamanataZaUnlockNow = logicScript.getCurrentElementPriceDiamonds();
            logicScript.SetOnEnd();
            UnlockNowDijalog.kojiLevel = logicScript.getCurrentElementLevel();
            ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliUnlockNowDijalog();
            soundScript.PustiZvukInterface(4);
        }
    }

    /// <summary>
    /// Grants the current element with no charge, using the same bought, active, Selected and
    /// changed-outfit steps as the paid paths.
    /// </summary>
    public void OdgledaoVideoZaItem()
    {
        logicScript.SetCurrentElementBought();
        logicScript.SetActiveProp(logicScript.getCurrentCategoryIndex(), logicScript.getCurrentElementIndex(logicScript.getCurrentCategoryIndex()));
        logicScript.SetActiveDataForCategory(logicScript.getCurrentCategoryIndex());
        SetSelectButton(SelectButtonType.Selected);
        Konstante.promenioOutFit = true;
    }

    /// <summary>
    /// Runs when the screen is disabled. It hides the drag collider, stops all sounds, resets the
    /// model rotation to zero and clears the dress-up flag. The collider and rotation target are
    /// null-checked, so these steps are skipped when those references are unset.
    /// </summary>
    void OnDisable()
    {
        if(kolajderZaRotate != null)
        kolajderZaRotate.SetActive(false);
        soundScript.ZaustaviSveZvuke();
        if (rotateTransform != null)
            rotateTransform.localEulerAngles = Vector3.zero;
        Konstante.dressUpSobaAktivna = false;
        logicScript.SetOnEnd();
        logicScript.GetActiveData();

        ProveriOutFitKombinaciju();
    }

      /// <summary>
      /// Reads the active element index of categories 0 to 5 into locals.
      /// </summary>
      private void ProveriOutFitKombinaciju()
    {

        int indeksGlave = logicScript.getActiveElementIndex(3);
        int indeksDonjegOdela = logicScript.getActiveElementIndex(5);
        int indeksKostima = logicScript.getActiveElementIndex(0);
        int indeksKoze = logicScript.getActiveElementIndex(2);
        int indeksFrizura = logicScript.getActiveElementIndex(1);
        int indeksBelaProteza = logicScript.getActiveElementIndex(4);
    }



    /// <summary>
    /// Highlights button 0 and refreshes the name text and the select button for the current
    /// element, without moving to another element.
    /// </summary>
    private void MarkCostumesButton()
    {
        ButtonSetActive(0);
        SetElementText(logicScript.GetCurrentElementName());
        SetAppropriateSelectButton();


    }

    /// <summary>
    /// Highlights the given category button and refreshes the name text and the select button,
    /// without moving to another element.
    /// </summary>
    private void MarkNonCostumesButton(int categoryIndex)
    {
        ButtonSetActive(categoryIndex);
        SetElementText(logicScript.GetCurrentElementName());
        SetAppropriateSelectButton();
    }

    /// <summary>
    /// Browses a category through the costumes path. It sets the costumes flag on logicScript and
    /// resets the previously current category if a different one is requested. A next step prefers
    /// the next unseen element and shows the new-item marker when it finds one, and a previous step
    /// always goes to the previous element. Unlike ClickOnNonCostumesButton, the requested
    /// direction is honoured even when switching category. The screen is refreshed afterwards,
    /// badges last, so a newly seen element is reflected in the counts.
    /// </summary>
    private void ClickOnCostumesButton(int category, NextOrPrev nextOrPrev)
    {
        Debug.Log("**************** ClickOnCostumesButton");
        logicScript.PodesiCostumesSelectedBool(true);
        ActivateArrows();

        if (category != logicScript.getCurrentCategoryIndex())
        {
            logicScript.ResetCategory(logicScript.getCurrentCategoryIndex());
        }

        newItemDugme.SetActive(false);

        if (nextOrPrev == NextOrPrev.next)
        {
                if(logicScript.getUnseenElements(category).Count > 0)
                {
                    newItemDugme.SetActive(true);
                    logicScript.ViewNextUnseenElement(category);
                }
                else
                {
                    logicScript.ViewNextElement(category);
                }
        }
        else
        {
            logicScript.ViewPrevElement(category);
        }
        
          ButtonSetActive(category);
          SetElementText(logicScript.GetCurrentElementName());
          SetAppropriateSelectButton();

        CheckNewElements();
    }

    /// <summary>
    /// Browses any category except 2 through the non-costumes path, after clearing the costumes
    /// flag. Switching to a different category resets the old one and always moves forward, to the
    /// next unseen element if there is one and otherwise to the next element, whatever nextOrPrev
    /// says. Staying in the same category follows nextOrPrev. The highlight, text, select button
    /// and badges are then refreshed in that order.
    /// </summary>
    public void ClickOnNonCostumesButton(int categoryIndex, NextOrPrev nextOrPrev)
	{
        logicScript.PodesiCostumesSelectedBool(false);

        ActivateArrows();



        newItemDugme.SetActive(false);

        Debug.Log("categoryIndex:  " + categoryIndex);

         if (categoryIndex != logicScript.getCurrentCategoryIndex())
         {

             Debug.Log("razlicit je:________________");

             logicScript.ResetCategory(logicScript.getCurrentCategoryIndex());

            // Prefers unseen elements, so new items come up first when the player enters a
            // category.
            if (logicScript.getUnseenElements(categoryIndex).Count > 0)
            {
                newItemDugme.SetActive(true);
                Debug.Log("razlicit je:________________getUnseenElements");
                logicScript.ViewNextUnseenElement(categoryIndex);
            }
            else
            {
                Debug.Log("razlicit je:________________ViewElement " + categoryIndex);
                Debug.Log("ovo ne valja za costumes jer na pocetku getCurrentElementIndex vraca 1000 i ne postavi nista");
                logicScript.ViewNextElement(categoryIndex);
            }
        }
         else if (nextOrPrev == NextOrPrev.next)    
         {
            if(logicScript.getUnseenElements(categoryIndex).Count > 0)
            {
                newItemDugme.SetActive(true);
                Debug.Log("ViewNextUnseenElement:________________");
                logicScript.ViewNextUnseenElement(categoryIndex);
            }
            else
            {
                Debug.Log("ViewNextElement:________________");
                logicScript.ViewNextElement(categoryIndex);
            }
         }
         else
         {
             Debug.Log("ViewPrevElement:________________");
             logicScript.ViewPrevElement(categoryIndex);
         }
        
        ButtonSetActive(categoryIndex);
        SetElementText(logicScript.GetCurrentElementName());
        SetAppropriateSelectButton();

        CheckNewElements();
	}

    private void DeActivateArrows()
    {
        btnLeft.gameObject.SetActive(false);
        btnRight.gameObject.SetActive(false);
    }

    private void ActivateArrows()
    {
        btnLeft.gameObject.SetActive(true);
        btnRight.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides every category highlight and then shows the one at buttonIndex, so exactly one stays
    /// visible. buttonIndex must be a valid index into activeButtons. The index is kept in
    /// activeButtonIndex for the arrow buttons.
    /// </summary>
    private void ButtonSetActive(int buttonIndex)
    {
        for(int i = 0; i < activeButtons.Length; i++)
        {
            activeButtons[i].SetActive(false);
        }

        activeButtons[buttonIndex].SetActive(true);
        activeButtonIndex = buttonIndex;
    }

   /// <summary>
   /// Returns false for the six language keys listed and true for every other key. SetElementText
   /// uses the result to choose a font.
   /// </summary>
   private bool ProveriJezikZaFont(string trenutni)
    {
        if (trenutni == "Arapski" || trenutni == "Japanski" || trenutni == "Kineski" || trenutni == "Koreanski" || trenutni == "Ruski" || trenutni == "Vijetnamski")
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Writes the element name into both TextMeshes. When an xmlParser object exists, the font and
    /// material are chosen from the saved "jezik" preference, which defaults to "Engleski".
    /// "Tajlandski" gets the Thai font. Keys for which ProveriJezikZaFont returns true get
    /// specijalniFont, and the six keys it rejects get StandardFont. Without xmlParser the current
    /// fonts stay and only the text changes.
    /// </summary>
    public void SetElementText(string texttt)
    {
        string trenutni = PlayerPrefs.GetString("jezik", "Engleski");


        if (GameObject.Find("xmlParser") != null)
        {
            Transform zaFont = GameObject.Find("xmlParser").transform;
            if (trenutni == "Tajlandski")
            {
                ElementName.font = zaFont.GetComponent<xmlParser>().thaiFont;
                ElementNameFront.GetComponent<Renderer>().material = zaFont.GetComponent<xmlParser>().ThaiMat;
            }
            else if (ProveriJezikZaFont(trenutni))
            {
                ElementName.font = zaFont.GetComponent<xmlParser>().specijalniFont;
                ElementNameFront.GetComponent<Renderer>().material = zaFont.GetComponent<xmlParser>().specijalniFontMaterijal;
            }
            else if (trenutni != "Tajlandski")
            {
                ElementName.font = zaFont.GetComponent<xmlParser>().StandardFont;
                ElementNameFront.GetComponent<Renderer>().material = zaFont.GetComponent<xmlParser>().StandardFontMat;
            }
        }
           // The text is set whether or not a font was chosen above.
           ElementName.text = texttt;
           ElementNameFront.text = texttt;
    }
    

    //**************************************************************************************
    //**************************************************************************************
    //**************************************************************************************

    //Select buttons methods

    public void SetAppropriateSelectButton()
    {
        // Sets the select-button label from the current element's state. The first true check
        // wins, in this order: selected, locked, select, daily bonus, stones, install game,
        // premium (only without the full game), coins, diamonds, video. If none is true the button
        // keeps its previous label.
        Debug.Log("!!!!! SET APPROPRIATE SELECT BUTTON !!!!!");
        if (logicScript.IsCurrentElementSelected())
        {
            Debug.Log("IsCurrentElementSelected");
            SetSelectButton(SelectButtonType.Selected);
        }
        else if (logicScript.IsCurrentElementLocked())
        {
            Debug.Log("IsCurrentElementLocked");
            SetSelectButton(SelectButtonType.LockedUntil);
        }
        else if (logicScript.IsCurrentElementSelect())
        {
            Debug.Log("IsCurrentElementSelect");
            SetSelectButton(SelectButtonType.Select);
        }
        else if (logicScript.IsCurrentElementForDialyBonus())
        {
            Debug.Log("IsCurrentElementForDialyBonus");
            SetSelectButton(SelectButtonType.DialyBonus);
        }
        else if (logicScript.IsCurrentElementForStones())
        {
            Debug.Log("IsCurrentElementForStones");
            SetSelectButton(SelectButtonType.GameStones);
        }
        else if (logicScript.IsCurrentElementForInstallGame())
        {
            Debug.Log("IsCurrentElementForInstallGame");
            SetSelectButton(SelectButtonType.InstallGame);
        }
        else if (logicScript.IsCurrentElementPremium() && !Konstante.fullGame)
        {
            Debug.Log("IsCurrentElementPremium");
            SetSelectButton(SelectButtonType.Premium);
        }
        else if (logicScript.IsCurrentElementBuyable())
        {
            Debug.Log("IsCurrentElementBuyable");
            SetSelectButton(SelectButtonType.Buy);
        }
        else if (logicScript.IsCurrentElementBuyableDiamonds())
        {
            Debug.Log("IsCurrentElementBuyableDiamonds");
            SetSelectButton(SelectButtonType.BuyDiamonds);
        }
        else if (logicScript.IsCurrentElementWatchVideo())
        {
            Debug.Log("IsCurrentElementWatchVideo");
            SetSelectButton(SelectButtonType.WatchVideo);
        }
    }

    public void SetSelectButton(SelectButtonType selectButtType)
    {
        // Activates the SelectButtonInterface mode that matches the requested type. Selected also
        // hides the new-item marker, LockedUntil adds the unlock level text, and Buy and
        // BuyDiamonds add the current element price as coin or diamond text.
        if (selectButtType == SelectButtonType.Selected)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Selected);
            newItemDugme.SetActive(false);
        }
        else if (selectButtType == SelectButtonType.LockedUntil)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.LockedUntilLevel);
            btnSelect.GetComponent<SelectButtonInterface>().SetUnlockAtLevelText(logicScript.getCurrentElementUnlockLvl());
        }
        else if (selectButtType == SelectButtonType.DialyBonus)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.DialyBonus);
        }
        else if(selectButtType == SelectButtonType.GameStones)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.GameStones);
        }
        else if (selectButtType == SelectButtonType.InstallGame)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.InstallGame);
        }
        else if (selectButtType == SelectButtonType.Select)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Select);
        }
        else if (selectButtType == SelectButtonType.Premium)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Premium);
        }
        else if (selectButtType == SelectButtonType.Buy)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.Buy);
            btnSelect.GetComponent<SelectButtonInterface>().SetBuyPriceText(logicScript.getCurrentElementPrice());
        }
        else if (selectButtType == SelectButtonType.BuyDiamonds)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.BuyDiamonds);
            btnSelect.GetComponent<SelectButtonInterface>().SetBuyPriceTextDiamonds(logicScript.getCurrentElementPrice());
        }
        else if (selectButtType == SelectButtonType.WatchVideo)
        {
            btnSelect.GetComponent<SelectButtonInterface>().Activate(SelectButtonInterface.SelectButtonType.WatchVideo);
        }
    }

    //**************************************************************************************
    //**************************************************************************************
    //**************************************************************************************

	// Update is called once per frame
	void Update () 
    {

        // Escape exits only when neither a native interstitial nor a dialog is showing.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!Konstante.prikazanNativeInterstitial && !Konstante.dialogActive)
            {
                Exit();
            }
        }


        // A press hides the rotate hint and records the press time. It then raycasts from
        // HUDCamera and starts the button animation on what it hit. It remembers a hit that is one
        // of the known buttons or a category button in tempTransform, so the release can check it.
        if (Input.GetMouseButtonDown(0))
        {

            if (rotateTutorial.activeInHierarchy)
            {
                rotateTutorial.SetActive(false);
            }




            vremeKlika = Time.time;
            Ray ray = HUDCamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {

                // The SelectButtons collider starts the animation on every active child among its
                // first six. btnSelect must have at least six children. Because each call
                // overwrites pom, only the last active child is cleared on release.
                if (hit.transform.name == "SelectButtons")
                {
                    if (btnSelect.GetChild(0).gameObject.activeSelf)
                    {
                        AnimacijaDugmeta(btnSelect.GetChild(0).name, 0);
                    }
                    if (btnSelect.GetChild(1).gameObject.activeSelf)
                    {
                        AnimacijaDugmeta(btnSelect.GetChild(1).name, 0);
                    }
                    if (btnSelect.GetChild(2).gameObject.activeSelf)
                    {
                        AnimacijaDugmeta(btnSelect.GetChild(2).name, 0);
                    }
                    if (btnSelect.GetChild(3).gameObject.activeSelf)
                    {
                        AnimacijaDugmeta(btnSelect.GetChild(3).name, 0);
                    }
                    if (btnSelect.GetChild(4).gameObject.activeSelf)
                    {
                        AnimacijaDugmeta(btnSelect.GetChild(4).name, 0);
                    }
                    if (btnSelect.GetChild(5).gameObject.activeSelf)
                    {
                        AnimacijaDugmeta(btnSelect.GetChild(5).name, 0);
                    }
                }
                else
                {
                    AnimacijaDugmeta(hit.transform.name, 0);
                }


                Debug.Log(hit.transform.name);
                // A press on the background starts a drag and records the pointer x and the
                // current y angle for the rotation below.
                if (hit.transform.name == "PozadinaCol")
                {

                    Debug.Log("poceo rotate");
                    pocetnaPozMis = Input.mousePosition;
                    pocetnaRotacija = rotateTransform.localEulerAngles.y;

                    poceoRotate = true;

                }


                if (hit.transform == btn_Oci)
                {
                    tempTransform = btn_Oci;
                }
                if (hit.transform == btn_Krzna)
                {
                    tempTransform = btn_Krzna;
                }
                if (hit.transform == btn_Naocare)
                {
                    tempTransform = btn_Naocare;
                }
                if (hit.transform == btn3_Kostimi)
                {
                    tempTransform = btn3_Kostimi;
                }
                if (hit.transform == btn3_OutFiti)
                {
                    tempTransform = btn3_OutFiti;
                }
                if (hit.transform == btn3_KapeKose)
                {
                    tempTransform = btn3_KapeKose;
                }

                if (hit.transform == btnLeft)
                {
                    tempTransform = btnLeft;
                }
                if (hit.transform == btnRight)
                {
                    tempTransform = btnRight;
                }
                if (hit.transform == btnSelect)
                {
                    tempTransform = btnSelect;
                }
                if (hit.transform == btnCoins)
                {
                    tempTransform = btnCoins;
                }
                if (hit.transform == btnDiamonds)
                {
                    tempTransform = btnDiamonds;
                }
                if (hit.transform == btnScreenshot)
                {
                    tempTransform = btnScreenshot;
                }
                if (hit.transform == btnExit)
                {
                    tempTransform = btnExit;
                }

                if (hit.transform == btnFriends)
                {
                    tempTransform = btnFriends;
                }
                if (hit.transform == btnManikir)
                {
                    tempTransform = btnManikir;
                }
                if (hit.transform == btnMakeup)
                {
                    tempTransform = btnMakeup;
                }
                // Any collider whose name contains DuggmeKategorije is also remembered as a click
                // target. On release it only plays a sound here.
                if (hit.transform.name.Contains("DuggmeKategorije"))
                {
                    tempTransform = hit.transform;
                }
            }


        }
        else if (Input.GetMouseButtonUp(0))
        {

            // Any release ends the drag, even one that hits nothing.
            poceoRotate = false;

            Ray ray = HUDCamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {

                // The release clears the pressed animation. AnimacijaDugmeta ignores the name on
                // release and acts on the stored pom, so these six calls all clear the same
                // object.
                if (hit.transform.name == "SelectButtons")
                {
                    AnimacijaDugmeta(btnSelect.GetChild(0).name, 1);
                    AnimacijaDugmeta(btnSelect.GetChild(1).name, 1);
                    AnimacijaDugmeta(btnSelect.GetChild(2).name, 1);
                    AnimacijaDugmeta(btnSelect.GetChild(3).name, 1);
                    AnimacijaDugmeta(btnSelect.GetChild(4).name, 1);
                    AnimacijaDugmeta(btnSelect.GetChild(5).name, 1);
                }
                else
                {
                    AnimacijaDugmeta(hit.transform.name, 1);
                }


                // A click needs the release on the same transform as the press and less than 0.25
                // seconds between them. A release at 0.3 seconds, or on another button, does
                // nothing beyond ending the animation.
                if (hit.transform == tempTransform && (Time.time - vremeKlika) < 0.25f)
                {



                    if (hit.transform == btn_Oci)
                    {

                        soundScript.PustiZvukInterface(0);
                        // Each category button records its index in aktivanIndeks and browses
                        // forward. The button-to-index mapping is Oci 0, Krzna 1, Kostimi 2,
                        // OutFiti 3, Naocare 4, KapeKose 5. Only Kostimi uses the costumes path.
                        aktivanIndeks = 0;
                        ClickOnNonCostumesButton(0, NextOrPrev.next);
                        // The styling animation plays only when Konstante.zabranaKlika is false.
                        // This button has no animation call inside the check.
                        if (!Konstante.zabranaKlika)
                        {
                        }
                    }
                    else if (hit.transform == btn_Krzna)
                    {

                        soundScript.PustiZvukInterface(0);
                        aktivanIndeks = 1;
                        ClickOnNonCostumesButton(1, NextOrPrev.next);
                        if (!Konstante.zabranaKlika)
                        {
                            animacije.MenjaStajling();
                        }
                    }
                    else if (hit.transform == btn_Naocare)
                    {

                        soundScript.PustiZvukInterface(0);
                        aktivanIndeks = 4;
                        ClickOnNonCostumesButton(4, NextOrPrev.next);
                        if (!Konstante.zabranaKlika)
                        {
                            animacije.MenjaStajling();
                        }
                    }
                    else if (hit.transform == btn3_Kostimi)
                    {

                        soundScript.PustiZvukInterface(0);
                        aktivanIndeks = 2;
                        ClickOnCostumesButton(2, NextOrPrev.next);
                        if (!Konstante.zabranaKlika)
                        {
                            animacije.MenjaStajling();
                        }
                    }
                    else if (hit.transform == btn3_OutFiti)
                    {

                        soundScript.PustiZvukInterface(0);
                        aktivanIndeks = 3;
                        ClickOnNonCostumesButton(3, NextOrPrev.next);
                        if (!Konstante.zabranaKlika)
                        {
                            animacije.MenjaStajling();
                        }
                    }
                    else if (hit.transform == btn3_KapeKose)
                    {

                        soundScript.PustiZvukInterface(0);
                        aktivanIndeks = 5;
                        ClickOnNonCostumesButton(5, NextOrPrev.next);
                        if (!Konstante.zabranaKlika)
                        {
                            animacije.MenjaStajling();
                        }
                    }
                    else if (hit.transform == btnLeft)
                    {
                        soundScript.PustiZvukInterface(3);

                        // The arrows follow aktivanIndeks for category 2. Every other category
                        // goes through activeButtonIndex, the highlighted button's category.
                        if (aktivanIndeks == 2)
                        {
                            ClickOnCostumesButton(aktivanIndeks, NextOrPrev.previous);
                        }
                        else
                        {


                            ClickOnNonCostumesButton(activeButtonIndex, NextOrPrev.previous);
                        }

                        if (!Konstante.zabranaKlika)
                        {
                            animacije.MenjaStajling();
                        }

                    }
                    else if (hit.transform == btnRight)
                    {
                        soundScript.PustiZvukInterface(3);
                        if (aktivanIndeks == 2)
                        {
                            ClickOnCostumesButton(aktivanIndeks, NextOrPrev.next);
                        }
                        else
                        {
                            ClickOnNonCostumesButton(activeButtonIndex, NextOrPrev.next);
                        }

                        if (!Konstante.zabranaKlika)
                        {
                            animacije.MenjaStajling();
                        }


                    }
                    else if (hit.transform == btnSelect)
                    {

                        ClickedSelectedButton();




                    }
                    else if (hit.transform == btnCoins)
                    {
                        soundScript.PustiZvukInterface(0);
                        // Leaves for the coin shop with the same SetOnEnd and GetActiveData pair
                        // as the other exits, and flags that the shop was opened from this screen.
                        logicScript.SetOnEnd();
                        logicScript.GetActiveData();
                        Konstante.shopIzDressUp = true;
                        ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliShopZaCoins();
                    }
                    else if (hit.transform == btnDiamonds)
                    {
                        soundScript.PustiZvukInterface(0);
                        logicScript.SetOnEnd();
                        logicScript.GetActiveData();
                        Konstante.shopIzDressUp = true;
                        ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliShopZaDijamante();
                    }
                    else if (hit.transform == btnExit)
                    {
                        soundScript.PustiZvukInterface(0);
                        Exit();
                    }
                    else if (hit.transform == btnFriends)
                    {
                        // Marks the friends screen as opened from here and closes the open bubbles
                        // before it is shown.
                        FacebookEkranPrikazPrijatelja.izDressUp = true;
                        Debug.Log("FacebookEkranDugme AAAAA");
                        ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UgasiSveBubblove();
                        ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UgasiSveBubbloveZaSpavacu();
                        ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliFacebookEkran();

                    }
                    else if (hit.transform == btnScreenshot)
                    {
                        UhvatiScreenshot();
                    }
                    else if (hit.transform == btnManikir)
                    {
                        soundScript.PustiZvukInterface(0);
                        Debug.Log("MANIKIR");
                        ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliManikir();
                    }
                    else if (hit.transform == btnMakeup)
                    {
                        soundScript.PustiZvukInterface(0);
                        Debug.Log("SMINKANJE");
                        ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliSminkanje();
                    }
                    // Category buttons only play a sound on release. The sound is played here,
                    // after the if-else chain, so it is not blocked by another branch.
                    if (hit.transform.name.Contains("DuggmeKategorije"))
                    {
                        soundScript.PustiZvukInterface(3);
                    }
                }

            }

        }

        // While dragging, the y angle is the start angle minus the horizontal pointer travel in
        // pixels, so it turns one degree per pixel. For example, dragging 40 pixels right from a
        // start of 10 gives -30, and Unity stores that as 330. x and z are kept unchanged.
        if (poceoRotate)
        {
            Vector3 uglovi = rotateTransform.localEulerAngles;
            rotateTransform.localEulerAngles = new Vector3(uglovi.x, pocetnaRotacija - (Input.mousePosition.x - pocetnaPozMis.x), uglovi.z);
        }


	}

    /// <summary>
    /// Leaves the screen. It resets the model rotation, clears the costumes flag and stores the
    /// active data, then returns to the previous room. The stored-selection check runs only while
    /// jednomPosaljiNaFirebase is still true.
    /// </summary>
    void Exit()
    {
        rotateTransform.localEulerAngles = Vector3.zero;
        logicScript.PodesiCostumesSelectedBool(false);
        logicScript.SetOnEnd();
        logicScript.GetActiveData();
        ControlFlow.GetComponent<KontrolaProtokaKrozEkrane>().UpaliPrethodnuSobu();

        if (jednomPosaljiNaFirebase)
        {
            IspitajIPosaljiNaFireBase();
        }
    }

    /// <summary>
    /// Builds a string of each category's active index followed by "#", using the saved
    /// "characterActive" value with logicScript's index as the default, and ends it with the level.
    /// For example, three categories with indices 2, 0 and 5 at level 7 give "2#0#5#7". If the
    /// string differs from the one saved under "PoslatoNaFirebase", it is saved and the static flag
    /// is cleared, so later exits skip this method.
    /// </summary>
    void IspitajIPosaljiNaFireBase()
    {

        string slanje = string.Empty;
        for (int i = 0; i < logicScript.catArray.Length; i++)
        {
            slanje += PlayerPrefs.GetInt("characterActive" + i.ToString(), logicScript.getActiveElementIndex(i)).ToString() + "#";
        }
        slanje += Konstante.level.ToString();

        string poslato = PlayerPrefs.GetString("PoslatoNaFirebase", string.Empty);


        if (poslato != slanje)
        {

            jednomPosaljiNaFirebase = false;
            PlayerPrefs.SetString("PoslatoNaFirebase", slanje);

        }


    }


    /// <summary>
    /// Logs every colour, each preceded by a space. The local pom hides the field of the same name,
    /// so button animation state is not touched.
    /// </summary>
    void PrintColorArray(Color[] colorsForMenu)
    {
        string pom = string.Empty;


        for (int i = 0; i < colorsForMenu.Length; i++)
        {
            pom += " " + colorsForMenu[i].ToString();

        }

        Debug.Log("lista boja je : " + pom);

    }

    /// <summary>
    /// Passes the screenshot button straight to screenShootKontroler.Slikaj.
    /// </summary>
    public void UhvatiScreenshot()
    {


        screenShootKontroler.Slikaj();



    }

    /// <summary>
    /// Drives the "dugmePritisnuto" Animator bool on an object found by name, and does nothing if
    /// the object or its Animator is absent. With on equal to 0 it stores arg in pom and sets the
    /// bool true. With any other value it ignores arg and sets the bool false on the object stored
    /// in pom. A press and its release therefore always act on the same object, even if the pointer
    /// moves between them.
    /// </summary>
    private void AnimacijaDugmeta(string arg, int on)
    {



        if (on == 0)
        {

            pom = arg;
            if (GameObject.Find(pom) != null)
            {
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);

                }
            }
        }
        else
        {

            if (GameObject.Find(pom) != null)
            {
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);

                }
            }


        }


    }
}
