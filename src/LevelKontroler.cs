/*
 * Keeps the player's points and level in PlayerPrefs and the static Konstante fields, and drives
 * the level-up sequence from them. Points come in through PovecajPoene. Every frame, Update turns
 * them into a ratio of the level's threshold and eases OdnosTemp toward it for the charge bar;
 * once OdnosTemp passes 1, it calls ProveriPoene. That method checks the tutorial, outro and
 * checkup gates and starts the PovecaLevelZa coroutine, which covers the cameras with colliders,
 * plays the belly and level-up animations, calls PovecajLevel to save the new level and open the
 * level-up screen, then removes the colliders. The class also runs the special-offer countdown,
 * the cake digits and the belly blend-shape weight.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelKontroler : MonoBehaviour {

	private int Poeni;
	public Text levelNumberText;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public KontrolaAnimacija animacije;
	public ChargeControll chargeFill;
	float pomlevel;
	float OdnosTemp;
	bool test = false;
	bool zaTestiranje = false;
	/// <summary>
	/// Point threshold per level, indexed by level - 1: level 1 needs 50 and level 3 needs 150. The
	/// 30 entries cover levels 1 to 30.
	/// </summary>
	int[] MaxPoeniLevel = {50, 100, 150, 200, 250, 300, 400, 400, 400, 400, 450, 450, 500, 500, 600, 600, 600, 650, 650, 700, 
					700, 700, 750, 750, 750, 800, 800, 800, 850, 850};
	/// <summary>
	/// While false, ProveriPoene and ProveriLvlUp do nothing. ProveriPoene clears it itself; Start
	/// and OmoguciPovecanjeLevela set it again.
	/// </summary>
	bool dozvoljenoPovecanjeLevela = true;
	GameObject pregledSobaDugme;
    public GameObject Outro;

    // Rastenje Ipak
    public Transform scaleModel;
	Vector3 pocetnaSkala;
	Vector3 finalnaSkala;
	Vector3 medjuSkala;
	bool RasteSad = false;
    public DnevnaSoba dnevnaScript;
	float vremetrajanja = 0;
	bool rasteScale;
	bool smanjujeSeScale;

    // Za brojac
    public TextMesh vreme, vreme2;
    float hour, min, sec;
    float brojac;
    bool pokreniBrojac;
    bool testSpecialOffer;
    public GameObject specialOfferDugme;
    bool pauza = true;

    // Za cake:
    public GameObject[] cakeNumbers;

    // Za blend shape na modelu : 
    public Transform DressUpMain;
    public Transform PodesavanjeModela;
	float prethodnaVelicinaStomaka;
	float krajnjaVelicinaStomaka;
	float trajanjeRasta = 1;
	/// <summary>
	/// Set on each OnEnable; the first belly rise after that is applied at once in Update instead
	/// of being animated.
	/// </summary>
	bool startBool = true;
	bool rasteStomak;
	private bool mozeAnimacija = true;
	float tt = 0;
	/// <summary>
	/// Colliders added by DodajKolajdereNaKamere, so that SkloniKolajdereSaKamera removes exactly
	/// those.
	/// </summary>
	List<BoxCollider> kolajderi = new List<BoxCollider>();
	/// <summary>
	/// Loads the saved points and level, each defaulting to 1, and sets the belly weight for the
	/// loaded level using the start bands of SetujBlendShapeOveNaModelu.
	/// </summary>
	public void UcitajNaAwakeIzEnergijaKontrolera(){
		Poeni = PlayerPrefs.GetInt("TrenutniPoeni", 1);
		Konstante.level = PlayerPrefs.GetInt("TrenutniLevel", 1);
        SetujBlendShapeOveNaModelu(true);
    }

	void OnDisable(){
	}

    void Start () {
        pauza = true;
		chargeFill.SetProgress(0);
		dozvoljenoPovecanjeLevela = true;
		levelNumberText.text = Konstante.level.ToString();
	}

	public void PovecajPoene(int broj){
		Poeni = Poeni + broj;
		ProveriLvlUp();
        PlayerPrefs.SetInt("TrenutniPoeni", Poeni);
		chargeFill.PointsAdded(broj);
	}

	/// <summary>
	/// Shares the gates of ProveriPoene but only raises Konstante.levelUpAktivan; the level itself
	/// is not changed here. The ratio must be strictly above 1: at level 3 (threshold 150), 160
	/// points give 1.07 and set the flag, while 150 points give 1.0 and do not. From
	/// maksimalniLevel on, 1500 is the threshold.
	/// </summary>
	void ProveriLvlUp(){
		if(!dozvoljenoPovecanjeLevela)
			return;

        if(Konstante.spavaAvatar)
            return;

        if(Konstante.level == 5 && !PlayerPrefs.HasKey("TutorialPregledTrudnica1"))
			return;

        if(Konstante.level == 9 && !PlayerPrefs.HasKey("TutorialPregledTrudnica2"))
			return;

		if(!PlayerPrefs.HasKey("odgledaoOutro") && PlayerPrefs.HasKey("trebaDaGledaOutro") && Konstante.level >= Konstante.maksimalniLevel){
            return;
        }
            
		// Above level 1, each level needs its own saved TrudnicaBilaUPregleduNaLvlN key before it
		// can advance.
		if(Konstante.level > 1 && !PlayerPrefs.HasKey("TrudnicaBilaUPregleduNaLvl" + Konstante.level.ToString()))
			return;

		float tempLevelUp = 0;

        if (Konstante.level < Konstante.maksimalniLevel)
            tempLevelUp = (float)Poeni / MaxPoeniLevel[Konstante.level - 1];
        else
            tempLevelUp = (float)Poeni / 1500f;

        if (Konstante.level <= Konstante.maksimalniLevel)
        {
            if (tempLevelUp > 1)
            {
                Konstante.levelUpAktivan = true;
            }
        }
        else
        { // Nivo max
            if (tempLevelUp > 1)
            {
                Konstante.levelUpAktivan = true;
            }
        }
	}

    /// <summary>
    /// The button is looked up by name once and cached. GameObject.Find only finds active objects,
    /// so while the button is absent nothing happens and the lookup is retried on the next call.
    /// </summary>
    public void AktivirajRukuSobaZaPregled()
    {
        if (pregledSobaDugme != null)
        {
            pregledSobaDugme.GetComponent<UkljuciRukuPregled>().AktivirajRukuSobeZaPregled();
        }
        else
        {
            pregledSobaDugme = GameObject.Find("PregledSobaDugme");
            if (pregledSobaDugme != null)
            {
                pregledSobaDugme.GetComponent<UkljuciRukuPregled>().AktivirajRukuSobeZaPregled();
            }
        }
    }
    private void UpaliOutro()
    {
        if (!Outro.activeInHierarchy)
        {
            Outro.SetActive(true);
        }
    }
    /// <summary>
    /// Called from Update whenever OdnosTemp is above 1. OdnosTemp only passes 1 when the raw ratio
    /// does, so points must be strictly over the threshold. At level 2 (threshold 100), 103 points
    /// let OdnosTemp climb past 1 within some frames, but exactly 100 never does.
    /// </summary>
    void ProveriPoene(){
        if (dozvoljenoPovecanjeLevela && !Konstante.spavaAvatar)
        {
            // treba da se poveca level
            if (Konstante.level == 5 && !PlayerPrefs.HasKey("TutorialPregledTrudnica1"))
            {
                // These gate returns leave dozvoljenoPovecanjeLevela set, so while OdnosTemp stays
                // above 1 the hand hint is requested again every frame.
                AktivirajRukuSobaZaPregled();
                return;
            }

            if (Konstante.level == 9 && !PlayerPrefs.HasKey("TutorialPregledTrudnica2"))
            {
                AktivirajRukuSobaZaPregled();
                return;
            }

            if (!PlayerPrefs.HasKey("odgledaoOutro") && PlayerPrefs.HasKey("trebaDaGledaOutro") && Konstante.level >= Konstante.maksimalniLevel)
            {
                // Level increase stays off after the outro opens until OmoguciPovecanjeLevela is
                // called.
                dozvoljenoPovecanjeLevela = false;
                UpaliOutro();
                return;
            }

            if (Konstante.level > 1 && !PlayerPrefs.HasKey("TrudnicaBilaUPregleduNaLvl" + Konstante.level.ToString()))
            {
                AktivirajRukuSobaZaPregled();
                return;
            }

            // This is cleared before the coroutine starts so Update does not start it again every
            // frame; closing the level-up screen (NoviLevelUp) turns it back on through
            // OmoguciPovecanjeLevela.
            dozvoljenoPovecanjeLevela = false;
            float timeZaLevelUp = 0;

            // The coroutine only starts if the points reach the threshold; otherwise level
            // increase is still left off and the bar is reset.
            if (Konstante.level <= Konstante.maksimalniLevel)
            {
                if (Poeni >= MaxPoeniLevel[Konstante.level - 1])
                {
                    StartCoroutine("PovecaLevelZa", timeZaLevelUp);
                }
            }
            else
            {
                if (Poeni >= 850)
                {
                    StartCoroutine("PovecaLevelZa", timeZaLevelUp);
                }
            }
            chargeFill.SetProgress(0);
        }
    }

    public void OsveziTekstove()
    {
        levelNumberText.text = Konstante.level.ToString();
    }

    /// <summary>
    /// Growth is due when level + 1 - prethodnoSmanjenaNaLevel is above 1 and leaves remainder 1
    /// when divided by 4. With the default -1, levels 3, 7 and 11 give 5, 9 and 13. Sizes 6 and up
    /// never grow.
    /// </summary>
    bool DaLiRaste()
    {
        int velicina = PlayerPrefs.GetInt("velicinaModela", 1);
        int prethodniput = PlayerPrefs.GetInt("prethodnoSmanjenaNaLevel", -1);
        Debug.Log("Dali Raste Konstante.level: " + Konstante.level);
        Debug.Log("Dali Raste prethodnoSmanjenaNaLevel: " + prethodniput);
        if ((Konstante.level + 1 - prethodniput) % 4 == 1
            && Konstante.level + 1 - prethodniput > 1 && velicina < 6)
        {
            Debug.Log("*********** RASTE SAD *************: " + prethodniput);
            return true;
        }
        return false;
    }

    IEnumerator RastAnimacija()
    {
        int velicina = PlayerPrefs.GetInt("velicinaModela", 1);

        // Sizes outside 1 to 5 fall back to the size 1 to size 2 pair.
        if (velicina == 1)
        {
            pocetnaSkala = Konstante.velModela1;
            finalnaSkala = Konstante.velModela2;
        }
        else if (velicina == 2)
        {
            pocetnaSkala = Konstante.velModela2;
            finalnaSkala = Konstante.velModela3;
        }
        else if (velicina == 3)
        {
            pocetnaSkala = Konstante.velModela3;
            finalnaSkala = Konstante.velModela4;
        }
        else if (velicina == 4)
        {
            pocetnaSkala = Konstante.velModela4;
            finalnaSkala = Konstante.velModela5;
        }
        else if (velicina == 5)
        {
            pocetnaSkala = Konstante.velModela5;
            finalnaSkala = Konstante.velModela6;
        }
        else
        {
            pocetnaSkala = Konstante.velModela1;
            finalnaSkala = Konstante.velModela2;
        }
        // The overshoot target is 0.2 larger on each axis, so the model swells past its new size
        // and settles back.
        medjuSkala = new Vector3(finalnaSkala.x + 0.2f, finalnaSkala.y + 0.2f, finalnaSkala.z + 0.2f);

        // The coroutine waits 14.8 s, grows toward medjuSkala for 0.7 s, then shrinks to
        // finalnaSkala for 0.7 s; Update does the lerping while the flags are set. The size step
        // is saved only at the end, so stopping the coroutine earlier leaves the stored size
        // unchanged.
        yield return new WaitForSeconds(14.8f);
        rasteScale = true;
        yield return new WaitForSeconds(0.7f);
        rasteScale = false;
        smanjujeSeScale = true;
        yield return new WaitForSeconds(0.7f);
        smanjujeSeScale = false;
        velicina++;
        PlayerPrefs.SetInt("velicinaModela", velicina);
    }

	public void PovecavaLevelPosleTutoriala(){
        // StopCoroutine with a name only stops coroutines started by name, which is why every
        // start of PovecaLevelZa uses its string name. This keeps a single instance running.
        StopCoroutine("PovecaLevelZa");
		StartCoroutine("PovecaLevelZa", 0.1f);
    }

	/// <summary>
	/// The whole sequence takes 4.5 s, or 8.5 s on belly-growth levels, and
	/// Konstante.animacijaLevelUpUToku stays true for that time.
	/// </summary>
	IEnumerator PovecaLevelZa(float timme){
        if (dnevnaScript != null)
            dnevnaScript.PrekiniMazenjeZbogLevelUp();
        kontrolaProtoka.UpaliPrethodnuSobu(); // Da se sakrij za upaliLevelUpAnimaciju + njegove listove
        
		DodajKolajdereNaKamere();
		Konstante.animacijaLevelUpUToku = true;
		Konstante.posleLevelUp = true;
        Konstante.levelUpAktivan = true;
		Debug.Log("ANIMACIJA LEVEL UP");
        yield return new WaitForSeconds(0.1f);
        // On these levels the belly grows before the level number changes.
        // SetujBlendShapeOveNaModelu(false) uses bands one level lower than the start bands. At
        // level 4 the start bands gave 60 and these give 70, so the weight rises and Update
        // animates it over about a second. After the increment to 5, the start bands also give 70.
        if (Konstante.level == 4 || Konstante.level == 9 || Konstante.level == 14 || Konstante.level == 19 || Konstante.level == 24)
        {
            SetujBlendShapeOveNaModelu(false);
            animacije.RasteStomak();
            yield return new WaitForSeconds(4f);
        }

        animacije.LevelUpAnimacija();

        yield return new WaitForSeconds(0.5f);
        pomlevel = 0;
        // The level number changes 0.5 s into the level-up animation.
        PovecajLevel();
        yield return new WaitForSeconds(3.9f);

        animacije.PustiIdle("nerastestomak");

        Konstante.animacijaLevelUpUToku = false;


        // The camera colliders added at the start are removed again here.
        SkloniKolajdereSaKamera();
    }

	/// <summary>
	/// Each camera gets a thin 20 x 20 x 0.02 box in front of it, at local z 1, or at 0.1 when its
	/// near clip plane is under 0.3.
	/// </summary>
	void DodajKolajdereNaKamere(){
		for (int i = 0; i < Camera.allCameras.Length; i++){
			float kol = 1;
			if(Camera.allCameras[i].nearClipPlane < 0.3f)
				kol = 0.1f;

			BoxCollider col = Camera.allCameras[i].gameObject.AddComponent<BoxCollider>();
			kolajderi.Add(col);
			col.center = new Vector3(0, 0, kol);
			col.size = new Vector3(20, 20, 0.02f);
			col.enabled = true;
		}
	}

	void SkloniKolajdereSaKamera(){
		// The loop walks backwards so that RemoveAt does not shift entries still to be visited.
		// Each collider is disabled first because Destroy only takes effect at the end of the
		// frame.
		for (int i = kolajderi.Count - 1; i > -1; i--){
            kolajderi[i].enabled = false;
            Destroy(kolajderi[i]);
			kolajderi.RemoveAt(i);
		}
	}

	public void OnemoguciPovecanjeLevela(){
		dozvoljenoPovecanjeLevela = false;
	}

	public void OmoguciPovecanjeLevela(){
		dozvoljenoPovecanjeLevela = true;
	}

	/// <summary>
	/// Zeroes the points, raises the level and saves both. OdnosTemp is also zeroed, so the bar
	/// restarts empty instead of easing down from full.
	/// </summary>
	public void PovecajLevel(){
		Poeni = 0;
		Konstante.level++;
        levelNumberText.text = Konstante.level.ToString();

		LogujFirebaseLog(Konstante.level);

		PlayerPrefs.SetInt("TrenutniLevel", Konstante.level);
		PlayerPrefs.SetInt("TrenutniPoeni", 0);
		OdnosTemp = 0;
		chargeFill.SetProgress(OdnosTemp);

		if(Konstante.level <= Konstante.maksimalniLevel){
			kontrolaProtoka.UpaliLevelUp();
		}
		else
		{
			kontrolaProtoka.UpaliLevelUpMaxNivoi();
		}

        // Outside test mode, the offer is armed once, on reaching level 5, if it was never shown
        // and the game was not bought. In test mode it is armed on every level-up while the game
        // is not bought. Later code checks only whether UpaliSpecialOffer exists, not its value.
        if (!testSpecialOffer && !PlayerPrefs.HasKey("IkadBioSpecialOffer")) {
            if(Konstante.level == 5 && !PlayerPrefs.HasKey("KupioIgru") && !PlayerPrefs.HasKey("KupioIgruSpecial")){
                PlayerPrefs.SetString("UpaliSpecialOffer", "sss");
                ProveriSpecialOffer();
            }
        }
        else if(testSpecialOffer && !PlayerPrefs.HasKey("KupioIgru") && !PlayerPrefs.HasKey("KupioIgruSpecial")) {
            PlayerPrefs.SetString("UpaliSpecialOffer", "sss");
            ProveriSpecialOffer();
        }

        if (GameObject.Find("PregledSobaDugme") != null)
        {
            GameObject.Find("PregledSobaDugme").transform.SendMessage("SetujBojuDugmetaZaPregled");
        }

    }

	void Update()
    {
        // tt grows by deltaTime, so the weight moves from the old value to the new one in about
        // one second.
        if (rasteStomak && !startBool)
        {
            Konstante.BellyBlendShapeWeight = Mathf.Lerp(prethodnaVelicinaStomaka, krajnjaVelicinaStomaka, tt);
            tt += 1 * Time.deltaTime;
            if (tt > 1)
            {
                Konstante.BellyBlendShapeWeight = krajnjaVelicinaStomaka;
                rasteStomak = false;
            }
            if(SceneManager.GetActiveScene().buildIndex == 2)
            {
                PodesavanjeModela.GetComponent<PodesavanjeModela>().PodesiNivoTrudnoce();
            }
        }
        else if (rasteStomak && startBool){
            Debug.Log("!!!!!!!!! raste stomak start !!!!!!!!!");
            startBool = false;
            rasteStomak = false;
            Konstante.BellyBlendShapeWeight = krajnjaVelicinaStomaka;
            PodesavanjeModela.GetComponent<PodesavanjeModela>().PodesiNivoTrudnoce();
        }

        if (rasteScale)
        {
            // Each frame covers a tenth of the remaining distance to the target scale.
            scaleModel.localScale = Vector3.Lerp(scaleModel.localScale, medjuSkala, 0.1f);
        }
        if (smanjujeSeScale)
        {
            scaleModel.localScale = Vector3.Lerp(scaleModel.localScale, finalnaSkala, 0.1f);
        }

        // In debug builds only, pressing Y restarts the level-up coroutine directly, skipping every
        // gate.
        if (Debug.isDebugBuild && Input.GetKeyUp(KeyCode.Y)) { 
			StopCoroutine("PovecaLevelZa");
			StartCoroutine("PovecaLevelZa", 0.1f);
		}

        // Counts down the remaining offer seconds. For example, 3725.4 rounds up to 3726, which
        // gives 1 h 2 min 6 s by integer division before the float fields store it.
        if (pokreniBrojac)
        {
            brojac -= Time.deltaTime;
            int brojacSec = Mathf.CeilToInt(brojac);
            hour = brojacSec / 3600;
            min = (brojacSec / 60) % 60;
            sec = brojacSec % 60;

            if(brojac <= 0){
                pokreniBrojac = false;
                UgasiSpecialOffer();
            }
        }

        // The ratio of points to threshold is clamped to 0..1.03, so OdnosTemp can pass 1 and
        // trigger ProveriPoene but cannot run far beyond it.
        if(Konstante.level < Konstante.maksimalniLevel){
            pomlevel = (float)Poeni / MaxPoeniLevel [Konstante.level -1];
        }
        else{
            pomlevel = (float) Poeni / 1500;
        }
        pomlevel = Mathf.Clamp (pomlevel, 0f, 1.03f);
        OdnosTemp = Mathf.Lerp (OdnosTemp, pomlevel, 0.05f);
		if (OdnosTemp > 1)
			ProveriPoene();
		// The bar is only pushed while it trails the target by more than 0.001, so a bar at or
		// above the target is not redrawn.
		if (pomlevel - OdnosTemp > 0.001f) {
			chargeFill.SetProgress (OdnosTemp);
		}
	}

	void OnEnable(){
        DateTime dt = DateTime.Now;
        // The offer is shown only from Friday to Sunday, by local time.
        if (dt.DayOfWeek == DayOfWeek.Friday || dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday){
            Konstante.prikaziSpecial = true;
        }
        else{
            Konstante.prikaziSpecial = false;
        }
        startBool = true;
    }

    /// <summary>
    /// Order of cases: a running offer with time left continues, a never-shown offer starts, and
    /// anything else is switched off with the UpaliSpecialOffer key removed.
    /// </summary>
    void ProveriSpecialOffer() {
        if (PlayerPrefs.HasKey("UpaliSpecialOffer")){
            if (ProveriVreme()){ // Ako ima jos dok se trenutna ponuda ne zavrsi
                NastaviSpecialOffer();
            }
            else if(!PlayerPrefs.HasKey("IkadBioSpecialOffer")){
                UpaliSpecialOffer();

            }
            else{
                UgasiSpecialOffer();
            }
        }
        else
        {
            UgasiSpecialOffer();
        }
	}

    bool ProveriVreme() 
    {
        DateTime sadasnje = DateTime.Now; 
        // The end time is stored as a DateTime.ToBinary string. When it is missing, the current
        // time is used, which leaves 0 seconds and counts as expired. Convert.ToInt64 throws if
        // the stored text is not a number.
        long vremeDokTraje = Convert.ToInt64(PlayerPrefs.GetString("VremeGasenjaSpecialOffera", DateTime.Now.ToBinary().ToString()));

        DateTime oldDate = DateTime.FromBinary(vremeDokTraje);
        TimeSpan razlika = oldDate.Subtract(sadasnje);

        // Fractional seconds are truncated, so less than one second left counts as expired.
        int brojac = (int)(razlika.TotalSeconds);
        Debug.Log(" Special Offer ################ " + brojac);

        if (brojac <= 0)
            return false;
        else{
            // This fills the counter fields but does not set pokreniBrojac.
            PodesiSpecialOfferBrojac(brojac);
            return true;
        }
    }

    void UpaliSpecialOffer(){
    }

    void NastaviSpecialOffer(){
    }

    public void UgasiSpecialOffer(){
        Konstante.prikaziSpecial = false;
        pokreniBrojac = false;
        if (specialOfferDugme != null)
        {
            specialOfferDugme.SetActive(false);
        }
        PlayerPrefs.DeleteKey("UpaliSpecialOffer");
    }

    void PodesiSpecialOfferBrojac(int trenutnibrojac){
        brojac = trenutnibrojac;
        int brojacSec = Mathf.CeilToInt(trenutnibrojac);
        hour = brojacSec / 3600;
        min = (brojacSec / 60) % 60;
        sec = brojacSec % 60;
    }

    void PodesiPoslePause(){
        DateTime dt = DateTime.Now;
        if(dt.DayOfWeek == DayOfWeek.Friday || dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday){
            Konstante.prikaziSpecial = true;
        }
        else{
            Konstante.prikaziSpecial = false;
        }
    }

	void OnApplicationPause (bool arg){
	}

    // ****************************************** Cake
    public void SetCakeLevel(int level){
        // Digits go to cakeNumbers[0] for ones, [1] for tens and [2] for hundreds. SetNumber gets
        // each digit minus 1, so a zero digit becomes -1 and no shape is weighted. For example,
        // 205 sets ones to 4, tens to -1 and hundreds to 1, and uses the three-digit layout; 1000
        // and above hides all digits.
        if(level < 10){
            SetNumber(0,level-1);
            SetNumber(1,-1);
            SetNumber(2,-1);
            SetNumberPositions(0);
        }
        else if(level < 100){
            SetNumber(0,level%10-1);
            SetNumber(1,level/10-1);
            SetNumber(2,-1);
            SetNumberPositions(1);
        }
        else if(level < 1000){
            SetNumber(0,level%10-1);
            SetNumber(1,(level/10)%10-1);
            SetNumber(2,level/100 - 1);
            SetNumberPositions(2);
        }
        else{
            SetNumberPositions(3);
        }
    }

    IEnumerator Pomocna(){
        for (int i = 0; i < 200; i++){
            yield return new WaitForSeconds(0.3f);
            SetCakeLevel(i + 1);
        }
    }

    /// <summary>
    /// stanje is the digit count minus one; any other value hides all three digits.
    /// </summary>
    void SetNumberPositions(int stanje){
        if(stanje == 0){
            cakeNumbers[0].transform.localPosition = new Vector3(0f,-0.067f,0.022f);
            cakeNumbers[0].SetActive(true);
            cakeNumbers[1].SetActive(false);
            cakeNumbers[2].SetActive(false);
        }
        else if(stanje == 1){
            cakeNumbers[0].transform.localPosition = new Vector3(-0.013f,-0.067f,0.022f);
            cakeNumbers[1].transform.localPosition = new Vector3(0.013f,-0.067f,0.022f);
            cakeNumbers[0].SetActive(true);
            cakeNumbers[1].SetActive(true);
            cakeNumbers[2].SetActive(false);
        }
        else if(stanje == 2){
            cakeNumbers[0].transform.localPosition = new Vector3(-0.025f,-0.067f,0.022f);
            cakeNumbers[1].transform.localPosition = new Vector3(0f,-0.067f,0.022f);
            cakeNumbers[2].transform.localPosition = new Vector3(0.025f,-0.067f,0.022f);
            cakeNumbers[0].SetActive(true);
            cakeNumbers[1].SetActive(true);
            cakeNumbers[2].SetActive(true);
        }
        else{
            cakeNumbers[0].SetActive(false);
            cakeNumbers[1].SetActive(false);
            cakeNumbers[2].SetActive(false);
        }
    }

    void SetNumber(int idNum, int number){

        // Blend shape i shows digit i + 1 for the nine shapes 0..8. Exactly one is set to 100,
        // unless number is outside 0..8, in which case all are 0.
        for (int i = 0; i < 9; i++){
            if(i == number){
                cakeNumbers[idNum].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(i, 100);
            }
            else{
                cakeNumbers[idNum].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(i, 0);
            }
        }
    }

	void SetujBlendShapeOveNaModelu(bool start){
        prethodnaVelicinaStomaka = Konstante.BellyBlendShapeWeight;
        // Weights step by 10 every five levels: 60 below level 5, 70 below 10, up to 100 from
        // level 20 on.
        if (start)
        {
            if (Konstante.level < 5)
            {
                Konstante.BellyBlendShapeWeight = 60;
            }
            else if (Konstante.level < 10)
            {
                Konstante.BellyBlendShapeWeight = 70;
            }
            else if (Konstante.level < 15)
            {
                Konstante.BellyBlendShapeWeight = 80;
            }
            else if (Konstante.level < 20)
            {
                Konstante.BellyBlendShapeWeight = 90;
            }
            else if (Konstante.level < 25)
            {
                Konstante.BellyBlendShapeWeight = 100;
            }
            else
            {
                Konstante.BellyBlendShapeWeight = 100;
            }
        }
        else
        {
            // These bands are one level lower and are used just before a level-up, so the weight
            // reaches the next level's value in advance.
            if (Konstante.level < 4)
            {
                Konstante.BellyBlendShapeWeight = 60;
            }
            else if (Konstante.level < 9)
            {
                Konstante.BellyBlendShapeWeight = 70;
            }
            else if (Konstante.level < 14)
            {
                Konstante.BellyBlendShapeWeight = 80;
            }
            else if (Konstante.level < 19)
            {
                Konstante.BellyBlendShapeWeight = 90;
            }
            else if (Konstante.level < 24)
            {
                Konstante.BellyBlendShapeWeight = 100;
            }
            else
            {
                Konstante.BellyBlendShapeWeight = 100;
            }
        }

        krajnjaVelicinaStomaka = Konstante.BellyBlendShapeWeight;
        // A rise is animated by Update. An equal or lower weight is already set above and is only
        // refreshed on the model in scene 2.
        if(prethodnaVelicinaStomaka < Konstante.BellyBlendShapeWeight)
        {
            tt = 0;
            rasteStomak = true;
        }
        else if (prethodnaVelicinaStomaka >= krajnjaVelicinaStomaka)
        {
            if (SceneManager.GetActiveScene().buildIndex == 2)
            {
                PodesavanjeModela.GetComponent<PodesavanjeModela>().PodesiNivoTrudnoce();
            }
        }
    }

    /// <summary>
    /// Logs Level_XXX_completed through Komunikacija for a thinning set of levels: every level up
    /// to 20, even levels to 40, multiples of 3 to 60, of 4 to 80, of 5 to 99, of 10 to 199, and
    /// every tenth level from 200 on as 200+. Numbers below 100 are zero-padded to three digits, so
    /// 7 gives 007 and 30 gives 030.
    /// </summary>
    void LogujFirebaseLog(int level)
    {
        string par = string.Empty;
        bool logujLog = false;
        if (level < 21)
        {
            logujLog = true;
            if (level < 10)
                par = "00" + Konstante.level.ToString();
            else
                par = "0" + Konstante.level.ToString();
        }
        else if(level < 41)
        {
            if(level % 2 == 0)
            {
                logujLog = true;
                par = "0" + Konstante.level.ToString();
            }
        }
        else if (level < 61)
        {
            if (level % 3 == 0)
            {
                logujLog = true;
                par = "0" + Konstante.level.ToString();
            }
        }
        else if (level < 81)
        {
            if (level % 4 == 0)
            {
                logujLog = true;
                par = "0" + Konstante.level.ToString();
            }
        }
        else if (level < 100)
        {
            if (level % 5 == 0)
            {
                logujLog = true;
                par = "0" + Konstante.level.ToString();
            }
        }
        else if(level < 200)
        {
            if (level % 10 == 0)
            {
                logujLog = true;
                par = Konstante.level.ToString();
            }
        }
        else
        {
            if (level % 10 == 0)
            {
                logujLog = true;
                par = "200+";
            }
        }

        if (logujLog)
        {
            // Nothing is logged when no active object named Komunikacija exists.
            if (GameObject.Find("Komunikacija") != null)
            {
                GameObject.Find("Komunikacija").GetComponent<Komunikacija>().LogujFirebase("Level_" + par + "_completed");
            }
        }
    }
}
