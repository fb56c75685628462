/*
 * Plays the pet avatar's animations by writing the integer Animator parameter "BrojAnimacije". The
 * value comes from a table of inspector-set Animacija entries, picked by index. Public event
 * methods (touches, feeding, bathing, sleep, petting, level-up, dress-up) each cancel the pending
 * Cekaj coroutine, start an entry through PustiAnimacijuBre, queue voice sounds on KontrolaZvuka
 * and usually reset the idle counters. When VratiUIdlePoPotrebi reports an animation's length,
 * Cekaj waits that long and calls PustiIdle. PustiIdle picks the next idle animation from the
 * static Konstante flags and per-state step counters, sometimes showing a bubble or turning on the
 * listening object. Coroutines are started and stopped by name, so stopping a name cancels every
 * running instance of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class KontrolaAnimacija : MonoBehaviour {
	
	/// <summary>
	/// One table row. Its position in niz_animacija is the index passed to PustiAnimacijuBre, which
	/// is separate from the Animator value it sends.
	/// </summary>
	[Serializable]
	public class Animacija
	{
		public string ime_animacije;
		/// <summary>
		/// The value written to the "BrojAnimacije" parameter when this entry starts.
		/// </summary>
		public int brojka_animacije;
		/// <summary>
		/// When the same index is requested again and this is set, PustiAnimaciju first writes a
		/// neutral idle value for a moment, so the parameter changes before this entry's value is
		/// written again.
		/// </summary>
		public bool istaAnimacijaVisePuta = true;
		/// <summary>
		/// Copied into Konstante.zabranaKlika when the entry starts; Cekaj clears it when the wait
		/// ends.
		/// </summary>
		public bool blokirajKlik = true;
		/// <summary>
		/// Read by VratiUIdlePoPotrebi; only entries with this set schedule Cekaj and so return to
		/// idle by themselves.
		/// </summary>
		public bool vraca_se_u_idle = true;
		public bool zaustaviSveZvuke;
		public bool ima_zvuk;
		public int broj_zvuka;
		public float kashnjenje_zvuka;
		public bool upaliDelove;
		/// <summary>
		/// Turned on vremeKasnjenjaEfekta seconds after the entry starts and turned off when
		/// another entry starts. If slot 0 is null, the whole set is ignored by every effect method
		/// here.
		/// </summary>
		public GameObject[] specEfekti;
		public float vremeKasnjenjaEfekta;
	}
	
	/// <summary>
	/// Indexed directly by animation number with no bounds check. Every index used in this class,
	/// up to 77, must exist, or an IndexOutOfRangeException is thrown.
	/// </summary>
	public Animacija[] niz_animacija;
	public GameObject[] deloviZaFortune;
	public GameObject[] vatreSvecice;
	public Animator avatarAnimator;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	public KontrolaZvuka pustiZvuk;

	/// <summary>
	/// Name of the Animator int parameter. Update treats a value of -1 as stuck and forces an idle.
	/// </summary>
	string imePromenljiveAnimatora = "BrojAnimacije";
	float duzina_animacije;
	/// <summary>
	/// Step counters, one for each idle state's cycle in PustiIdle. ResetujIdleBrojace zeroes all
	/// of them except brojIdlePranjeZuba.
	/// </summary>
	int brojIdleStandardan=0;
	int brojIdlePiski=0;
	int brojIdleGladan=0;
	int brojIdleUmoran=0;
	int brojIdlePrljav=0;
	int brojIdlePrljaviZubi=0;
	/// <summary>
	/// Left out of ResetujIdleBrojace. It is changed only by the brushing branch of PustiIdle and
	/// by ResetujZubiBrojac.
	/// </summary>
	int brojIdlePranjeZuba=0;
	int brojIdleSmoren=0;
	int brojIdleSlusanje=0;
	/// <summary>
	/// Index of the entry started last. It starts at 0 and is used to cancel that entry's effects
	/// and to detect a repeat request.
	/// </summary>
	int trenutnaAnimacija;
	/// <summary>
	/// Counts bubble decisions in the bored and standard branches. The native bubble is skipped
	/// whenever the count mod 4 equals 1, for example at counts 1, 5 and 9.
	/// </summary>
	int brojacZaNativeAd=0;
	/// <summary>
	/// While true, UpaliSlusanje does not activate the listening object. ZaustaviCekanje and
	/// BlokirajSlusanjeZbogZvuka set it; OdblokirajSlusanje after 0.2 s, or the end of PustiIdle,
	/// clears it.
	/// </summary>
	bool blokirajSlusanje;

	/// <summary>
	/// Next Time.time at which Update runs its check.
	/// </summary>
	float t=0;
	
	public GameObject turpija;
	
	bool vracaSeUIdle;
	/// <summary>
	/// Wait used by PustiZvukSaKashnjenjem, set back to 0 after each wait.
	/// </summary>
	float kashnjenje = 0f;

	public GameObject objekatZaSlushanje,trideSve,kupatiloSoba,kupanjeSoba,kuhinjaSoba,spavacaSoba;
	/// <summary>
	/// Alternates the lick variant at step 2 of the standard idle cycle.
	/// </summary>
	bool oblizivanje = false;
	/// <summary>
	/// Head taps counted by KlikNaGlavu. VratiBrojUdarca resets it 15 s after the last non-barking
	/// tap.
	/// </summary>
	int brojUdaracaGlava=0;
	int glava;
	/// <summary>
	/// Time.time when petting began. The petting missions compare elapsed time against this.
	/// </summary>
	float vremeMazenje;
	int trenutniZvukSpavanje;
	public GameObject slepiMis,efekatMis,modelOskar;
	public BalonPinjata pinjata;

	/// <summary>
	/// Set only for the first standard fallback idle after load, so that call does not start
	/// listening. The brushing branch also clears it.
	/// </summary>
	private bool prviPutNemojDaSlusas=true;
	
	/// <summary>
	/// Watchdog that runs about once per second. For example, at Time.time 5.3 with t 5.0, t
	/// becomes 6.3; if the parameter reads -1, idle is forced.
	/// </summary>
	void Update () {
		if (t < Time.time)
		{
			t=Time.time+1;
			if (avatarAnimator.GetInteger(imePromenljiveAnimatora) == -1)
			{
				Debug.Log("********** PATCH **********");
				PustiIdle("iz updatea");
			}
		}
	}

	void Awake()
	{
		
	}

	void Start()
	{
		Debug.Log("***** Kontrola Animacije Start ******* ");
		Konstante.zabranaKlika = false;
		// Clears any leftover click block, then starts idle a little later.
		StartCoroutine ("PustiIdleSaMalimZakasnjenjem");
	}
	
	/// <summary>
	/// Waits two end-of-frame yields. It then starts idle unless the bedroom is active or the
	/// dress-up room flag is set.
	/// </summary>
	IEnumerator PustiIdleSaMalimZakasnjenjem(){
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		if (!spavacaSoba.activeInHierarchy && !Konstante.dressUpSobaAktivna)
		{
			PustiIdle("bem li ga");	
		} 
	}
	
	/// <summary>
	/// Shows the turpija object and hides it after naKoliko seconds. The previous timer is stopped
	/// first, so only the latest call's timeout applies.
	/// </summary>
	public void UpaliTurpiju(float naKoliko)
	{
		if (turpija != null)
		{
			turpija.SetActive (true);
		}
		StopCoroutine ("Turpija");
		StartCoroutine ("Turpija",naKoliko);
	}
	
	IEnumerator Turpija(float naKoliko){
		yield return new WaitForSeconds(naKoliko);
		UgasiTurpiju();
	}
	
	public void UgasiTurpiju()
	{
		if (turpija != null)
		{
		    turpija.SetActive (false);
		}
	}
	
	/// <summary>
	/// Stores the reported length and cancels any pending Cekaj. If the current entry returns to
	/// idle, it schedules Cekaj for animDuration seconds. When this is reported for each idle,
	/// idles chain into one another.
	/// </summary>
	public void VratiUIdlePoPotrebi(float animDuration){
		duzina_animacije = animDuration;
		StopCoroutine ("Cekaj");
		vracaSeUIdle  = niz_animacija [trenutnaAnimacija].vraca_se_u_idle;
		if (vracaSeUIdle) {	
			StartCoroutine ("Cekaj", animDuration);
			vracaSeUIdle = false;
		}
	}
	
	/// <summary>
	/// In the dress-up room, it replays entry 48 after animDuration, restarting the timer on each
	/// call. Elsewhere it only stores the length, which JedeKrace later uses as its wait.
	/// </summary>
	public void VratiSamoDuzinuAnimacije(float animDuration){
		if (Konstante.dressUpSobaAktivna) {
			StopCoroutine("PustiIdleDressUp");
			StartCoroutine("PustiIdleDressUp",animDuration);
		}else{
			duzina_animacije = animDuration;
		}
	}

	private IEnumerator PustiIdleDressUp(float time)
	{
		yield return new WaitForSeconds(time);
		PustiAnimacijuBre (48);

	}
	
	/// <summary>
	/// Public way to start an entry by index; it runs PustiAnimaciju as a named coroutine.
	/// </summary>
	public void PustiAnimacijuBre(int anim){
		StartCoroutine ("PustiAnimaciju",anim);
	}
	
	/// <summary>
	/// Cancels the delayed sounds, hides the previous entry's effects, handles a repeat of the same
	/// index, then records and plays the new entry.
	/// </summary>
	IEnumerator PustiAnimaciju(int anim){
		StopCoroutine ("PustiZvukSaKashnjenjem");
		pustiZvuk.StopirajKorutinu();
		// Entries 18 and 58 keep their effects when another entry starts; Piski3Korutina turns
		// 18's effects off itself.
		if (trenutnaAnimacija != 18 && trenutnaAnimacija != 58) {
			OtkaziSpecEfekteZaAnim(trenutnaAnimacija);	
		}
		if (anim == trenutnaAnimacija && niz_animacija [trenutnaAnimacija].istaAnimacijaVisePuta) {
			// The neutral value follows the first flag that is set: pee 1002, tired 1001, bored
			// 1003, otherwise 1000.
			if(Konstante.pishkiMuSe){
				avatarAnimator.SetInteger (imePromenljiveAnimatora, 1002);
			}else if(Konstante.umoranJe){
				avatarAnimator.SetInteger (imePromenljiveAnimatora, 1001);
			}else if(Konstante.smorenJe){
				avatarAnimator.SetInteger (imePromenljiveAnimatora, 1003);
			}else{
				avatarAnimator.SetInteger (imePromenljiveAnimatora, 1000);
			}
			// WaitForSeconds resumes no earlier than the next frame, so the neutral value is in
			// place for at least one frame.
			yield return new WaitForSeconds (0.001f);
		}
		// Updated only after the optional wait, so during that wait trenutnaAnimacija still names
		// the old entry.
		trenutnaAnimacija = anim;
		PustiPravuAnimaciju (anim);
	}
	
	/// <summary>
	/// Sets the click block and the Animator value, and schedules the entry's effects if its slot 0
	/// is filled.
	/// </summary>
	void PustiPravuAnimaciju(int anim){
		Konstante.zabranaKlika = niz_animacija [anim].blokirajKlik;
		avatarAnimator.SetInteger (imePromenljiveAnimatora, niz_animacija [anim].brojka_animacije);
		if (niz_animacija [anim].specEfekti.Length > 0) {
			if (niz_animacija [anim].specEfekti[0] != null)
			{
				StopCoroutine ("PustiSpecEfekatZaAnim");
				StartCoroutine ("PustiSpecEfekatZaAnim", niz_animacija [anim].vremeKasnjenjaEfekta);
			}
		}
		StopCoroutine ("PustiZvukSaKashnjenjem");
	}

	/// <summary>
	/// Stops a pending effect start and hides every non-null effect of the current entry.
	/// </summary>
	public void OtkaziSpecEfekte()
	{
		StopCoroutine ("PustiSpecEfekatZaAnim");
		if (niz_animacija [trenutnaAnimacija].specEfekti.Length > 0) {
			if (niz_animacija [trenutnaAnimacija].specEfekti[0] != null)
			{
				for (int a = 0; a < niz_animacija[trenutnaAnimacija].specEfekti.Length; a++)
				{
					if (niz_animacija[trenutnaAnimacija].specEfekti[a] != null)
					{
						niz_animacija[trenutnaAnimacija].specEfekti[a].SetActive (false);
					}
				}
			}
		}
	}
	
	public void OtkaziSpecEfekteZaAnim(int animacijaBre)
	{
		StopCoroutine ("PustiSpecEfekatZaAnim");
		
		// Index 0 and negative indexes return early, so entry 0's effects are never hidden by this
		// method.
		if (animacijaBre < 1)
		{
			return;
		}
		
		if (niz_animacija[animacijaBre].specEfekti.Length == 0)
		{
			return;
		}
		if (niz_animacija[animacijaBre].specEfekti[0] != null)
		{
			for (int a = 0; a < niz_animacija[animacijaBre].specEfekti.Length; a++)
			{
				if (niz_animacija[animacijaBre].specEfekti[a] != null)
				{
					niz_animacija[animacijaBre].specEfekti[a].SetActive (false);
				}
			}
		}
	}
	
	/// <summary>
	/// Reads trenutnaAnimacija when the wait ends, not when it was scheduled.
	/// </summary>
	IEnumerator PustiSpecEfekatZaAnim(float time){
		yield return new WaitForSeconds (time);
		if (niz_animacija[trenutnaAnimacija].specEfekti[0] != null)
		{
			for (int a = 0; a < niz_animacija[trenutnaAnimacija].specEfekti.Length; a++)
			{
				if (niz_animacija[trenutnaAnimacija].specEfekti[a] != null)
				{
					niz_animacija[trenutnaAnimacija].specEfekti[a].SetActive (true);
				}
			}
		}
	}
	
	/// <summary>
	/// When the wait ends it clears the click block and asks PustiIdle for the next idle.
	/// </summary>
	IEnumerator Cekaj(float duzina){
		yield return new WaitForSeconds (duzina);
		Konstante.zabranaKlika = false;
		PustiIdle("cekaj");
	}
	
	
	
	/// <summary>
	/// With every counter back at 0, the next idle of any state starts from the first step of its
	/// cycle.
	/// </summary>
	public void ResetujIdleBrojace(){
		brojIdleSlusanje=0;
		brojIdleGladan=0;
		brojIdlePiski=0;
		brojIdlePrljav=0;
		brojIdlePrljaviZubi=0;
		brojIdleStandardan=0;
		brojIdleUmoran=0;
		brojIdleSmoren=0;
	}
	
	/// <summary>
	/// Increments the listening counter and activates the listening object only on even counts, or
	/// on every call when svakiPutSlusa is set. The "Zavrsio Sapun" caller always gets the
	/// even-only rule. For example, count 0→1 skips and 1→2 activates.
	/// </summary>
	void UpaliSlusanje(string odakle, bool svakiPutSlusa)
	{
		if (odakle == "Zavrsio Sapun")
		{
			svakiPutSlusa = false;
		}

		brojIdleSlusanje++;
		if(brojIdleSlusanje%2==0 || svakiPutSlusa){
			// Every condition must hold: avatar awake, trideSve active, not blocked, not in the
			// music room, no level-up, caller tag not "izslushanje" or "everyPlayRecord", camera
			// not blocked for recording, and microphone permission granted.
			if (!Konstante.spavaAvatar && trideSve.activeInHierarchy &&  !blokirajSlusanje && !Konstante.uSobuZaMuzikuJe && !Konstante.levelUpAktivan && odakle!="izslushanje" && odakle!="everyPlayRecord" && !Konstante.blokirajPaljenjeKamereZbogSnimanja && Komunikacija.CheckMicPermision()) {
				Debug.Log("UpaliSlusanje: "+odakle);
				objekatZaSlushanje.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Stops the reaction coroutines and hides the listening object.
	/// </summary>
	public void UgasiSlushanje(){
		StopirajKorutineZaAnimacije();
		objekatZaSlushanje.SetActive(false);
	}
	
	/// <summary>
	/// Also resets the idle counters. The block stays until the end of the next PustiIdle.
	/// </summary>
	public void BlokirajSlusanjeZbogZvuka(){
		UgasiSlushanje();
		blokirajSlusanje=true;
		ResetujIdleBrojace();
	}

	/// <summary>
	/// Blocks listening for 0.2 s and cancels the pending idle and delayed sound. A non-zero arg
	/// also stops animation sounds 0.05 s later and cancels any Cekaj started in that gap.
	/// </summary>
	public void ZaustaviCekanje(int arg)
	{
		blokirajSlusanje = true;
		StopCoroutine ("Cekaj");
		StopCoroutine ("PustiZvukSaKashnjenjem");
		if (arg != 0) {
			StartCoroutine ("ZaustaviAnimacijeCekanja");
		}
		StartCoroutine ("OdblokirajSlusanje");
		pustiZvuk.StopirajKorutinu ();
	}
	
	IEnumerator ZaustaviAnimacijeCekanja()
	{
		yield return new WaitForSeconds (0.05f);
		ZaustaviZvukeZaAnimacije();
		StopCoroutine ("Cekaj");
	}
	
	IEnumerator OdblokirajSlusanje()
	{
		yield return new WaitForSeconds (0.2f);
		blokirajSlusanje = false;
	}
	
	void ZaustaviZvukeZaAnimacije(){
		pustiZvuk.ZaustaviZvukeZaAnimacije();
	}
	
	/// <summary>
	/// Plays the sound only if trideSve is still active when the wait ends.
	/// </summary>
	IEnumerator PustiZvukSaKashnjenjem(int zvuk){
		yield return new WaitForSeconds(kashnjenje);
		kashnjenje = 0;
		if(trideSve.activeInHierarchy){
			pustiZvuk.PustiZvuk(zvuk);
		}
	}
	
	/// <summary>
	/// Stopping a name that is not running does nothing, so this is safe to call at any time.
	/// </summary>
	void StopirajKorutineZaAnimacije(){
		StopCoroutine("RekacijeNakonJela");
		StopCoroutine("PlezUksteneOci");
		StopCoroutine("pustiZvezdice");
		StopCoroutine("Jedenje");
		StopCoroutine("PisanjeLoop");
		StopCoroutine("KadZavrsiWC");
	}
	
	/// <summary>
	/// Sets the active state of each object in deloviZaFortune.
	/// </summary>
	void PaliGasiDelove(bool arg){
		for (int a = 0; a < deloviZaFortune.Length; a++)
		{
			deloviZaFortune[a].SetActive(arg);
		}
	}

	public void PaliGasiDeloveLevelUp(bool arg)
	{
	}
	
	/// <summary>
	/// Sets the counter to 1, so the next brushing idle plays a reaction (70, or 73 if the teeth
	/// are clean).
	/// </summary>
	public void ResetujZubiBrojac(){
		brojIdlePranjeZuba = 1;
	}
	
	/// <summary>
	/// Chooses the next idle from the first flag that is set, in this order: brushing, pee, hungry,
	/// dirty teeth, tired, bored, standard. Each branch advances its own counter, cancels Cekaj and
	/// starts an entry. odakle is logged and selects extra behaviour for a few tags.
	/// </summary>
	public void PustiIdle(string odakle){
		Debug.Log("PustiIdle zove idle iz : "+odakle+" u : "+Time.time);
		if (objekatZaSlushanje != null) {
			objekatZaSlushanje.SetActive (false);
		}
		
		// Only build indexes 2 and 13 update Iskosena: 1 in the kitchen or bedroom, otherwise 0.
		if (SceneManager.GetActiveScene().buildIndex == 2 || SceneManager.GetActiveScene().buildIndex == 13)
		{
			if (kuhinjaSoba.activeInHierarchy || spavacaSoba.activeInHierarchy)
			{
				avatarAnimator.SetFloat("Iskosena",1f);
			}else{
				avatarAnimator.SetFloat("Iskosena",0f);
			}
		}
		
		// During level-up, entry 0 is requested here, and the state branch below still starts its
		// own entry afterwards.
		if (Konstante.levelUpAktivan) {
			PustiAnimacijuBre (0);
		}
		
		// A room change cancels reaction coroutines so their delayed idles or animations don't
		// fire in the new room.
		if (odakle == "promenaSobe") {
			StopirajKorutineZaAnimacije ();
		}
		
		if (odakle == "pratiTanjire") {
			StopirajKorutineZaAnimacije ();
			ResetujIdleBrojace();
		}
		
		// Four-step brushing cycle: 0 plays 69 →1, 1 plays a reaction →2, 2 plays 69 →3, 3 plays a
		// reaction →0. The reaction is 70 with sound 2 if the teeth are dirty; otherwise it is 73
		// at step 1 or 74 at step 3, each with sound 5.
		if (Konstante.uPranjeZubaJe) {
			Debug.Log("brojIdlePranjeZuba "+brojIdlePranjeZuba);
			if (brojIdlePranjeZuba == 1) {
				StopCoroutine ("Cekaj");
				if (KontrolaPranjaZuba.prljaviSuMuZubi) {
					Debug.Log("prljaviZubi1");
					PustiAnimacijuBre (70);
					KontrolaZvuka.kontrolaZvuka.PustiZvukSaKasnjenjemFunkcija(2,0.2f);
				} else {
					Debug.Log("nisu prljaviZubi1");
					PustiAnimacijuBre (73);
					KontrolaZvuka.kontrolaZvuka.PustiZvukSaKasnjenjemFunkcija(5,0.4f);
				}
				brojIdlePranjeZuba++;
			}else if (brojIdlePranjeZuba == 3) {
				if (KontrolaPranjaZuba.prljaviSuMuZubi) {
					Debug.Log("prljaviZubi3");
					PustiAnimacijuBre (70);
					KontrolaZvuka.kontrolaZvuka.PustiZvukSaKasnjenjemFunkcija(2,0.2f);
				} else {
					Debug.Log("nisu prljaviZubi3");
					PustiAnimacijuBre (74);
					KontrolaZvuka.kontrolaZvuka.PustiZvukSaKasnjenjemFunkcija(5,0.4f);
				}
				brojIdlePranjeZuba = 0;
				StopCoroutine("Cekaj");
			} else {
				StopCoroutine ("Cekaj");
				PustiAnimacijuBre (69);
				brojIdlePranjeZuba++;

				// This branch never calls UpaliSlusanje; it only consumes the first-load flag or
				// logs a warning.
				if (prviPutNemojDaSlusas) {
					prviPutNemojDaSlusas = false;
				} else {
					Debug.LogWarning("Slusha u pranje zuba");
				}
			}
			
		} else if (Konstante.pishkiMuSe) {
			// Pee cycle: 0 plays 10 with sound →1; 1 shows bubble 6 (not in kupatiloSoba) and
			// plays 10 →2; 2 plays 11 →3; 3 plays 10 →4; 4 plays 10 →0. Step 1 in kupanjeSoba
			// falls to the generic branch. Random.Range(0,100) gives 0–99, so sound 90 has a 33%
			// chance.
			objekatZaSlushanje.SetActive (false);
			brojIdleStandardan = 0;
			if (brojIdlePiski==1 && !kupanjeSoba.activeInHierarchy) {
				StopCoroutine("Cekaj");
 
				if(!kupatiloSoba.activeInHierarchy){
					kontrolaProtoka.UpaliBubble(6);
					pustiZvuk.PustiZvukInterface(6);
				}
				
				PustiAnimacijuBre(10);
				brojIdlePiski++;
			}else if(brojIdlePiski==2){
				StopCoroutine("Cekaj");
				PustiAnimacijuBre(11);
				brojIdlePiski++;
			}else if(brojIdlePiski==4){
				StopCoroutine("Cekaj");
				PustiAnimacijuBre(10);
				int rnd = Random.Range(0,100);
				if(rnd<33){
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(90,0.1f);
				}else{
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(91,0.1f);
				}
				brojIdlePiski=0;
			}else{
				StopCoroutine("Cekaj");
				PustiAnimacijuBre(10);
				int rnd = Random.Range(0,100);
				if(rnd<33){
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(90,0.1f);
				}else{
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(91,0.1f);
				}
				brojIdlePiski++;
			}
		
		} else if (Konstante.gladanJe) {
			// Hungry cycle outside the kitchen: 0 plays 3 and listens →1; 1 shows bubble 4 and
			// plays 3 →2; 2 plays 4 with a sound at 1.7 s and sound 37 →0. In the kitchen, step 1
			// plays 7 instead →0, so 3 and 7 alternate there.
			objekatZaSlushanje.SetActive (false);
			brojIdleStandardan = 0;
			if (brojIdleGladan==1 && !kuhinjaSoba.activeInHierarchy && !kupanjeSoba.activeInHierarchy) {
				StopCoroutine("Cekaj");
				kontrolaProtoka.UpaliBubble(4);
				PustiAnimacijuBre(3);
				int rnd = Random.Range(0,100);
				if(rnd<50){
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(76,0.2f);
				}else{
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(77,0.2f);
				}
				
				brojIdleGladan++;
			}else{
				if ((brojIdleGladan==1 || brojIdleGladan==3) && kuhinjaSoba.activeInHierarchy) {
					brojIdleGladan=0;
					StopCoroutine("Cekaj");
					PustiAnimacijuBre(7);
					int rnd = Random.Range(0,100);
					if(rnd<33){
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(68,1.7f);
					}else if(rnd<66){
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(69,1.7f);
					}else{
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(70,1.7f);
					}
				}else if(brojIdleGladan==2){
					brojIdleGladan=0;
					StopCoroutine("Cekaj");
					PustiAnimacijuBre(4);
					int rnd = Random.Range(0,100);
					if(rnd<33){
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(65,1.7f);
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(37,0.2f);
					}else if(rnd<66){
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(66,1.7f);
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(37,0.2f);
					}else{
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(67,1.7f);
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(37,0.2f);
					}
				}else if(brojIdleGladan==3){
					brojIdleGladan=0;
					StopCoroutine("Cekaj");
					PustiAnimacijuBre(4);
					int rnd = Random.Range(0,100);
					if(rnd<33){
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(65,1.7f);
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(37,0.2f);
					}else if(rnd<66){
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(66,1.7f);
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(37,0.2f);
					}else{
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(67,1.7f);
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(37,0.2f);
					}
				}else{
					StopCoroutine("Cekaj");
					PustiAnimacijuBre(3);
					int rnd = Random.Range(0,100);
					if(rnd<50){
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(76,0.2f);
					}else{
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(77,0.2f);
					}
					brojIdleGladan++;
					UpaliSlusanje(odakle, true);
				}
			}
		
		} else if (Konstante.prljaviZubi) {
			// Dirty-teeth cycle: 0 plays 0 and may listen →1; 1 shows bubble 2 (not in the bath)
			// →2; 2 plays 12 →3; 3 plays 13 →0. Both 12 and 13 pick one of sounds 105–107 at
			// random.
			objekatZaSlushanje.SetActive (false);
			brojIdleStandardan = 0;
			if (brojIdlePrljaviZubi==1 && !kupanjeSoba.activeInHierarchy) {
				StopCoroutine("Cekaj");
				kontrolaProtoka.UpaliBubble(2);
				PustiAnimacijuBre(0);
				brojIdlePrljaviZubi++;
			}else if(brojIdlePrljaviZubi==2){
				StopCoroutine("Cekaj");
				PustiAnimacijuBre(12);
				int rnd = Random.Range(0,100);
				if(rnd<33){
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(105,0.3f);
				}else if(rnd<66){
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(106,0.3f);
				}else{
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(107,0.3f);
				}
				brojIdlePrljaviZubi++;
			}else if(brojIdlePrljaviZubi==3){
				StopCoroutine("Cekaj");
				PustiAnimacijuBre(13);
				int rnd = Random.Range(0,100);
				if(rnd<33){
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(105,0.3f);
				}else if(rnd<66){
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(106,0.3f);
				}else{
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(107,0.3f);
				}
				brojIdlePrljaviZubi=0;
			}else{
				StopCoroutine("Cekaj");
				PustiAnimacijuBre(0);
				brojIdlePrljaviZubi++;
				UpaliSlusanje(odakle, false);
			}
		
		} else if (Konstante.umoranJe) {
			// Tired cycle: 0 plays 8 and may listen →1; 1 shows bubble 5 (not in the bedroom or
			// bath) and plays 8 →2; 2 plays 9 with sound 71 (25%) or 72, plus sound 38 at 2.5 s
			// →0.
			objekatZaSlushanje.SetActive (false);
			brojIdleStandardan = 0;
			if (brojIdleUmoran==1 && !spavacaSoba.activeInHierarchy && !kupanjeSoba.activeInHierarchy) {
				StopCoroutine("Cekaj");
				Debug.Log("PALI BUBBLE SPAVANJE");
				kontrolaProtoka.UpaliBubble(5);
				PustiAnimacijuBre(8);
				brojIdleUmoran++;
			}else if(brojIdleUmoran==2){
				Debug.Log("NE PALI BUBBLE SPAVANJA");
				StopCoroutine("Cekaj");
				PustiAnimacijuBre(9);
				int rnd = Random.Range(0,100);
				if(rnd<25){
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(71,0.1f);
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(38,2.5f);
				}else{
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(72,0.1f);
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(38,2.5f);
				}
				
				brojIdleUmoran=0;
			}else{
				Debug.Log("NE PALI BUBBLE SPAVANJA");
				StopCoroutine("Cekaj");
				PustiAnimacijuBre(8);
				brojIdleUmoran++;
				UpaliSlusanje(odakle, false);
			}
		
		} else if (Konstante.smorenJe) {
			// Bored cycle: 0 plays 6 and may listen →1; 1 shows a bubble, plays 6 →0. At step 1 in
			// the bath, entry 0 plays and the counter stays at 1.
			objekatZaSlushanje.SetActive (false);
			brojIdleStandardan = 0;
			StopCoroutine("Cekaj");
			if (brojIdleSmoren==1 && !kupanjeSoba.activeInHierarchy) {
				// 30% get the plain bubble 0. Otherwise the native bubble 11 is tried, falling
				// back to a bubble for an app not found by ProveriBubbleZaEksterneIgre. The native
				// counter advances only on this 70% path.
				int rnd = Random.Range(0, 100);
				if (rnd < 30) {
					kontrolaProtoka.UpaliBubble(0);
				} else {
					if (Konstante.imaNativeAd && brojacZaNativeAd % 4 != 1 && !PlayerPrefs.HasKey("BlokirajReklame") && !Konstante.levelUpAktivan) {
						Debug.Log("Pali Native Bubble iz Kontrole Animacija");
						// If the Komunikacija object is missing, or its native interstitial is
						// showing, no bubble is shown at all.
						if (GameObject.Find("Komunikacija") != null && !GameObject.Find("Komunikacija").GetComponent<Komunikacija>().nativeInterstitialObject.activeInHierarchy) {
							kontrolaProtoka.UpaliBubble(11);
						}
					} else {
						// Tags map to bubbles 7–10; "nema" maps to 0.
						String proveriBubble = ProveriBubbleZaEksterneIgre();
						if (proveriBubble == "emma") {
							kontrolaProtoka.UpaliBubble(7);
						} else if (proveriBubble == "dog1") {
							kontrolaProtoka.UpaliBubble(8);
						} else if (proveriBubble == "dog2") {
							kontrolaProtoka.UpaliBubble(9);
						} else if (proveriBubble == "ladydog") {
							kontrolaProtoka.UpaliBubble(10);
						} else {
							kontrolaProtoka.UpaliBubble(0);
						}
					}
					brojacZaNativeAd++;
				}
				PustiAnimacijuBre (6);
				brojIdleSmoren = 0;
			} else if (brojIdleSmoren==0) {
				brojIdleSmoren = 1;
				PustiAnimacijuBre(6);
				UpaliSlusanje (odakle, false);
			} else {
				StopCoroutine("Cekaj");
				PustiAnimacijuBre (0);
			}
			
		} else {
			Debug.Log("zadnji else u pusti idle");
			objekatZaSlushanje.SetActive (false);
			// Standard cycle: 0 and 1 play idle 0 (listening after the first call), 2 alternates
			// between lick 1 and 77, 3 plays idle 0, and 4 shows a hint bubble and wraps to 0.
			// Step 2 is skipped in the bath, the kitchen and the bedroom, and step 4 in the bath,
			// where they fall to the fallback and count on, 4 wrapping to 0.
			if (brojIdleStandardan==2 && !kupanjeSoba.activeInHierarchy && !kuhinjaSoba.activeInHierarchy && !spavacaSoba.activeInHierarchy) {
				StopCoroutine("Cekaj");
				// Starts false, so the first step-2 visit plays 77 with sound 86, the next plays 1
				// with one of sounds 73–75, and so on.
				if(oblizivanje){
					Debug.Log("zadnji else u pusti idle ---- oblizivanje 1");
					oblizivanje = false;
					PustiAnimacijuBre(1);
					int rnd = Random.Range(0,100);
					if(rnd<33){
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(73,0.1f);
					}else if(rnd<66){
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(74,0.1f);
					}else{
						pustiZvuk.PustiZvukSaKasnjenjemFunkcija(75,0.1f);
					}	
				}else{
					Debug.Log("zadnji else u pusti idle ---- oblizivanje 2 else");
					oblizivanje = true;
					PustiAnimacijuBre(77);
					pustiZvuk.PustiZvukSaKasnjenjemFunkcija(86,0.1f);
				}
				brojIdleStandardan++;
			}else if (brojIdleStandardan==4 && !kupanjeSoba.activeInHierarchy) {
				StopCoroutine("Cekaj");
				// Clean pet: entry 0 plus a 20% plain bubble 0, otherwise the same native or
				// cross-app choice as the bored branch. Dirty pet: entry 0 with bubble 3.
				if(!Konstante.prljavJe){
					int rnd = Random.Range(0,100);
					if(rnd<20){
						PustiAnimacijuBre(0);
						kontrolaProtoka.UpaliBubble(0);
					}else{
						PustiAnimacijuBre(0);
						if (Konstante.imaNativeAd && brojacZaNativeAd % 4 != 1 && !PlayerPrefs.HasKey("BlokirajReklame") && !Konstante.levelUpAktivan) {
							if (GameObject.Find("Komunikacija") != null && !GameObject.Find("Komunikacija").GetComponent<Komunikacija>().nativeInterstitialObject.activeInHierarchy) {
								Debug.Log("Pali Native Bubble iz Kontrole Animacija");
								kontrolaProtoka.UpaliBubble(11);
							}
						} else {
							String proveriBubble = ProveriBubbleZaEksterneIgre();
							if (proveriBubble == "emma") {
								kontrolaProtoka.UpaliBubble(7);
							} else if (proveriBubble == "dog1") {
								kontrolaProtoka.UpaliBubble(8);
							} else if (proveriBubble == "dog2") {
								kontrolaProtoka.UpaliBubble(9);
							} else if (proveriBubble == "ladydog") {
								kontrolaProtoka.UpaliBubble(10);
							} else {
								kontrolaProtoka.UpaliBubble(0);
							}
						}
						brojacZaNativeAd++;
					}
				}else if(!kupanjeSoba.activeInHierarchy){
					PustiAnimacijuBre(0);
					kontrolaProtoka.UpaliBubble(3);
				}
				brojIdleStandardan=0;
			}else{
				Debug.Log("zadnji else ELSE u pusti idle");
				StopCoroutine("Cekaj");
				PustiAnimacijuBre(0);
				// Modulo keeps the counter in 0–4. For example, step 4 in the bath gives (4+1)%5 =
				// 0.
				brojIdleStandardan = (brojIdleStandardan + 1) % 5;
				if(prviPutNemojDaSlusas){
					prviPutNemojDaSlusas=false;
				}else{
					UpaliSlusanje (odakle, true);
				}
			}
			
		}
		// Cleared only after the branch, so any UpaliSlusanje call inside this PustiIdle still
		// sees the earlier block.
		blokirajSlusanje=false;
	}

	/// <summary>
	/// Returns the tag of the first of four app identifiers, checked in a fixed order, that
	/// IsAppInstalled reports as absent. It returns "emma" if the Komunikacija object is not found
	/// and "nema" if all four are installed.
	/// </summary>
	private String ProveriBubbleZaEksterneIgre()
	{
		if (GameObject.Find("Komunikacija") != null)
		{
			if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.mycatemma.virtualpet"))
			{
				return "emma";
			}

			if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.emmathegardener.flowergardengames"))
			{
				return "dog1";
			}

			if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.myvirtualpetgames.mytalkingdog2"))
			{
				return "dog2";
			}

			if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.kimmysuperstarcat.virtualpet"))
			{
				return "ladydog";
			}
		}
		else
		{
			return "emma";
		}

		return "nema";
	}
	
	/// <summary>
	/// Writes a raw Animator value without using the table, so trenutnaAnimacija, the click block
	/// and effects are left unchanged.
	/// </summary>
	public void PustiAnimZaPracenjePrstom(int arg){
		avatarAnimator.SetInteger (imePromenljiveAnimatora, arg);
	}
	
	/// <summary>
	/// Sets the float that turns the head horizontally toward the finger.
	/// </summary>
	public void PratiPrstVod(float arg){
		avatarAnimator.SetFloat ("PozicijaGlaveVodoravno", arg);
	}
	
	/// <summary>
	/// Sets the float that turns the head vertically toward the finger.
	/// </summary>
	public void PratiPrstUsp(float arg){
		avatarAnimator.SetFloat ("PozicijaGlaveUspravno", arg);
	}
	
	public void PodigaoHranu(){
	}
	
	/// <summary>
	/// Plays 66 with sound 33 and a random voice, then Piski3Korutina plays 67 after 6.3 s.
	/// </summary>
	public void Piski3()	
	{
		ResetujIdleBrojace();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(66);
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(33,0.1f);
		int rnd = Random.Range(0,100);
		if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(63,0.3f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(64,0.3f);
		}
		StartCoroutine("Piski3Korutina");
	}
	
	IEnumerator Piski3Korutina()
	{
		yield return new WaitForSeconds(6.3f);
		PustiAnimacijuBre(67);
		yield return new WaitForSeconds(2.1f);
		// Hides entry 18's effects 2.1 s after 67 starts, since PustiAnimaciju keeps effects for
		// entry 18.
		OtkaziSpecEfekteZaAnim(18);
	}
	
	/// <summary>
	/// Plays 19 with one of voices 125–128, 25% each, plus sound 34 at 0.4 s.
	/// </summary>
	public void KadSeIspiski(){
		ResetujIdleBrojace();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(19);
		int rnd = Random.Range(0,100);
		if(rnd<25){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(125,0.1f);
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(34,0.4f);
		}else if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(126,0.1f);
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(34,0.4f);
		}else if(rnd<75){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(127,0.1f);
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(34,0.4f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(128,0.1f);
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(34,0.4f);
		}
	}
	
	public void KlikNaStomak()
	{
		// Ignored while clicks are blocked. Sound 47 plays at once, and the voice follows after
		// 0.1 s.
		if(!Konstante.zabranaKlika){
			StopirajKorutineZaAnimacije ();
			ResetujIdleBrojace();
			StopCoroutine ("Cekaj");
			PustiAnimacijuBre (33);
			pustiZvuk.PustiZvuk(47);
			int rnd = Random.Range(0,100);
			if(rnd<50){
				pustiZvuk.PustiZvukSaKasnjenjemFunkcija(118,0.1f);
			}else{
				pustiZvuk.PustiZvukSaKasnjenjemFunkcija(119,0.1f);
			}
		}
	}
	
	/// <summary>
	/// Counters are reset and the listener is hidden even when the click is blocked. Unlike
	/// KlikNaGlavu, it neither counts taps nor cancels Cekaj.
	/// </summary>
	public void SamoUdaracUGlavu()
	{
		StopirajKorutineZaAnimacije ();
		objekatZaSlushanje.SetActive(false);
		ResetujIdleBrojace();
		if(!Konstante.zabranaKlika){
			PustiAnimacijuBre (30);
			pustiZvuk.PustiZvuk(47);
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(45,0.8f);
			int rnd = Random.Range(0,100);
			if(rnd<33){
				pustiZvuk.PustiZvukSaKasnjenjemFunkcija(109,0.1f);
			}else if(rnd<66){
				pustiZvuk.PustiZvukSaKasnjenjemFunkcija(110,0.1f);
			}else{
				pustiZvuk.PustiZvukSaKasnjenjemFunkcija(111,0.1f);
			}
		}
	}
	
	public void KlikNaGlavu()
	{
		objekatZaSlushanje.SetActive(false);
		ResetujIdleBrojace();
		StopirajKorutineZaAnimacije ();
		if(!Konstante.zabranaKlika){
			StopCoroutine("Cekaj");
			brojUdaracaGlava++;
			// The fourth tap barks instead of falling. Each earlier tap restarts the 15 s reset,
			// so the four taps need less than 15 s between each one.
			if(brojUdaracaGlava>3){
				brojUdaracaGlava=0;
				Lajanje();
			} else {
				CancelInvoke ("PustiPadanje");
				// Cancelling first means taps less than 0.01 s apart produce only one fall.
				Invoke ("PustiPadanje", 0.01f);
				CancelInvoke ("VratiBrojUdarca");
				Invoke ("VratiBrojUdarca", 15);
			}
		}
	}
	
	/// <summary>
	/// Fall reaction: entry 30, sound 47 at once, sound 45 at 0.8 s and one of voices 109–111.
	/// </summary>
	void PustiPadanje()
	{
			PustiAnimacijuBre(30);
			pustiZvuk.PustiZvuk(47);
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(45,0.8f);
			int rnd = Random.Range(0,100);
			if(rnd<33){
				pustiZvuk.PustiZvukSaKasnjenjemFunkcija(109,0.1f);
			}else if(rnd<66){
				pustiZvuk.PustiZvukSaKasnjenjemFunkcija(110,0.1f);
			}else{
				pustiZvuk.PustiZvukSaKasnjenjemFunkcija(111,0.1f);
			}
	}
	
	void VratiBrojUdarca(){
		brojUdaracaGlava=0;
	}

	/// <summary>
	/// Bark: entry 45 with voice 84 or 85, half each.
	/// </summary>
	void Lajanje()
	{
		ResetujIdleBrojace();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(45);
		int rnd = Random.Range(0,100);
		if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(84,0.1f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(85,0.1f);
		}
	}
	
	/// <summary>
	/// The tail and limb handlers share one pattern: reset counters, cancel Cekaj, play the entry
	/// with sound 47 at once, then a random voice. They do not check zabranaKlika.
	/// </summary>
	public void RepAnimacija()
	{
		ResetujIdleBrojace();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(34);
		pustiZvuk.PustiZvuk(47);
		int rnd = Random.Range(0,100);
		if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(120,0.1f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(121,0.1f);
		}
	}
	
	public void LevaNoga()
	{
		ResetujIdleBrojace();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(35);
		pustiZvuk.PustiZvuk(47);
		int rnd = Random.Range(0,100);
		if(rnd<33){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(112,0.1f);
		}else if(rnd<66){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(113,0.1f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(114,0.1f);
		}
	}
	
	public void DesnaNoga()
	{
		ResetujIdleBrojace();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(36);
		pustiZvuk.PustiZvuk(47);
		int rnd = Random.Range(0,100);
		if(rnd<33){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(112,0.1f);
		}else if(rnd<66){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(113,0.1f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(114,0.1f);
		}
	}
	
	public void LevaRuka()
	{
		ResetujIdleBrojace();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(37);
		pustiZvuk.PustiZvuk(47);
		int rnd = Random.Range(0,100);
		if(rnd<33){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(115,0.4f);
		}else if(rnd<66){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(116,0.4f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(117,0.4f);
		}
	}
	
	public void DesnaRuka()
	{
		ResetujIdleBrojace();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(38);
		pustiZvuk.PustiZvuk(47);
		int rnd = Random.Range(0,100);
		if(rnd<33){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(115,0.4f);
		}else if(rnd<66){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(116,0.4f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(117,0.4f);
		}
	}

	/// <summary>
	/// Ends the petting loop like PrekinuoMazenje, but without an idle, without stopping sound 79
	/// and without mission credit.
	/// </summary>
	public void PrekinuoMazenjeLevelUp()
	{
		StopCoroutine("Cekaj");
		UgasiSlushanje();
		CancelInvoke("PustiMazenjeEx1");
		StopCoroutine("MazenjeExtended1");
		ResetujIdleBrojace();
	}
	
	public void PrekinuoMazenje()
	{
		StopCoroutine("Cekaj");
		UgasiSlushanje();
		CancelInvoke("PustiMazenjeEx1");
		StopCoroutine("MazenjeExtended1");
		ResetujIdleBrojace();
		PustiIdle("PrekinuoMazenje");
		pustiZvuk.ZaustaviJedanZvuk(79);
		// Elapsed time picks the credit. For example, 12 s counts both the 10-s and 5-s missions,
		// 7 s only the 5-s one, and 3 s neither. The two count-based missions are credited on
		// every call.
		if (Time.time - vremeMazenje > 10 && MisijeGlavnaKontrola.kontrolaMisija != null)
		{
			MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission6_Cuddle_with_your_pet_for_10_seconds,1,0);
		}
		if (Time.time - vremeMazenje > 5 && MisijeGlavnaKontrola.kontrolaMisija != null)
		{
			MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission23_Cuddle_your_pet_for_5_seconds,1,0);
		}
		if (MisijeGlavnaKontrola.kontrolaMisija != null)
		{
			MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission57_Pet_your_little_monster_5_times_today,1,0);
			MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission68_Cuddle_your_pet_10_times_today,1,0);
		}
	}
	
	/// <summary>
	/// Starts the petting loop: 41 with sound 79, and after 3.1 s PustiMazenjeEx1 plays 42.
	/// MazenjeExtended1 returns to 41 2.67 s later and schedules the next round, about 5.77 s per
	/// round.
	/// </summary>
	public void PoceoMazenje()
	{
		vremeMazenje=Time.time;
		StopirajKorutineZaAnimacije();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(41);
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(79,0.2f);
		Invoke("PustiMazenjeEx1",3.1f);
	}
	
	void PustiMazenjeEx1()
	{
		// Removes any other pending invoke of this method so rounds cannot overlap.
		CancelInvoke("PustiMazenjeEx1");
		PustiAnimacijuBre(42);
		pustiZvuk.ZaustaviJedanZvuk(79);
		int rnd = Random.Range(0,100);
		if(rnd<25){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(80,0.2f);
		}else if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(81,0.2f);
		}else if(rnd<75){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(82,0.2f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(83,0.2f);
		}
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(45,1f);
		// Continues the loop until PrekinuoMazenje or ZavrshioMazenjePosle8sek stops this
		// coroutine and the invoke.
		StartCoroutine("MazenjeExtended1");
	}
	
	IEnumerator MazenjeExtended1()
	{
		yield return new WaitForSeconds(2.67f);
		PustiAnimacijuBre(41);
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(79,0.2f);
		Invoke("PustiMazenjeEx1",3.1f);
	}
	
	/// <summary>
	/// Ends the petting loop with entry 43 and a voice, and gives the same mission credit as
	/// PrekinuoMazenje.
	/// </summary>
	public void ZavrshioMazenjePosle8sek(){
		StopCoroutine("Cekaj");
		CancelInvoke("PustiMazenjeEx1");
		StopCoroutine("MazenjeExtended1");
		ResetujIdleBrojace();
		PustiAnimacijuBre(43);
		pustiZvuk.ZaustaviJedanZvuk(79);
		int rnd = Random.Range(0,100);
		if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(93,0.1f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(94,0.1f);
		}
		if (Time.time - vremeMazenje > 10 && MisijeGlavnaKontrola.kontrolaMisija != null)
		{
			MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission6_Cuddle_with_your_pet_for_10_seconds,1,0);
		}
		if (Time.time - vremeMazenje > 5 && MisijeGlavnaKontrola.kontrolaMisija != null)
		{
			MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission23_Cuddle_your_pet_for_5_seconds,1,0);
		}
		if (MisijeGlavnaKontrola.kontrolaMisija != null)
		{
			MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission57_Pet_your_little_monster_5_times_today,1,0);
			MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission68_Cuddle_your_pet_10_times_today,1,0);
		}
	}
	
	/// <summary>
	/// Ignored while the level-up animation runs; otherwise it returns straight to idle.
	/// </summary>
	public void PrekinuoHranu(){
		if (Konstante.animacijaLevelUpUToku) {
			return;
		}
		ResetujIdleBrojace();
		StopCoroutine("Cekaj");
		PustiIdle("PrekinuoHranu");
	}

	/// <summary>
	/// Plays 14 with sound 78, then returns to idle after duzina_animacije, the length last stored
	/// by VratiSamoDuzinuAnimacije or VratiUIdlePoPotrebi.
	/// </summary>
	public void JedeKrace()
	{
		if (Konstante.animacijaLevelUpUToku) {
			return;
		}
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(14);
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(78,0.2f);
		StartCoroutine("RekacijeNakonJela",duzina_animacije);
	}
	
	IEnumerator RekacijeNakonJela(float arg){
		yield return new WaitForSeconds(arg);
		PustiIdle("PrekinuoHranu");
	}
	
	/// <summary>
	/// Soap and shower loops hide the listener first and play no sound.
	/// </summary>
	public void TrljaSapunom(){
		UgasiSlushanje();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(20);
		ResetujIdleBrojace();
	}
	
	public void TusiraSe(){
		UgasiSlushanje();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(21);
		ResetujIdleBrojace();
	}
	
	/// <summary>
	/// Bath finished: entry 22 with voice 95 or 96, and sound 31 at 0.3 s.
	/// </summary>
	public void KadSeOkupa(){
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(22);
		int rnd = Random.Range(0,100);
		if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(95,0.25f);
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(31,0.3f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(96,0.25f);
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(31,0.3f);
		}
		ResetujIdleBrojace();
		}
	
	public void PrekinuoTusiranjeIliSapunjanje()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(0);
		ResetujIdleBrojace();
	}
	
	public void PromenaSobeSvePuno()
	{
	}
	
	/// <summary>
	/// Plays 24, then after 2.8666 s maziMedveda switches to the sleep loop.
	/// </summary>
	public void PripremaSpavanja()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(24);
		StartCoroutine("maziMedveda",2.8666f);
		ResetujIdleBrojace();
	}
	
	private IEnumerator maziMedveda(float time)
	{
		yield return new WaitForSeconds(time);
		StopCoroutine("Cekaj");
		SpavaLoop();
	}
	
	/// <summary>
	/// Entry 26 with sound loops 108 and 135.
	/// </summary>
	public void SpavaLoop()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(26);
		ResetujIdleBrojace();
		pustiZvuk.PustiLoop(108);
		pustiZvuk.PustiLoop(135);
	}
	
	/// <summary>
	/// Plays 27, then goes back to SpavaLoop after 2.66 s.
	/// </summary>
	public void PrekidSpavanja()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(27);
		StartCoroutine("NastaviDaSpavas",2.66f);
		pustiZvuk.PustiLoop(108);
		pustiZvuk.PustiLoop(135);
	}
	
	IEnumerator NastaviDaSpavas(float arg)
	{
		yield return new WaitForSeconds(arg);
		SpavaLoop();
	}
	
	/// <summary>
	/// Stops all sounds and cancels the pending return to sleep, so the pet stays awake.
	/// </summary>
	public void NaspavaoSe()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(28);
		ResetujIdleBrojace();
		pustiZvuk.ZaustaviSveZvuke();
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(28,0.1f);
		int rnd = Random.Range(0,100);
		if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(61,0.1f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(62,0.1f);
		}
		StopCoroutine("NastaviDaSpavas");
	}
	
	/// <summary>
	/// Woken without enough sleep: entry 29, same sounds as NaspavaoSe.
	/// </summary>
	public void NijeSeNaspavao()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(29);
		ResetujIdleBrojace();
		pustiZvuk.ZaustaviSveZvuke();
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(28,0.1f);
		int rnd = Random.Range(0,100);
		if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(61,0.1f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(62,0.1f);
		}
	}
	
	/// <summary>
	/// Cancels both timers that lead into SpavaLoop.
	/// </summary>
	public void StopirajKoritinuKodPrekidaSpavanja()
	{
		if (this.gameObject != null)
		{
			StopCoroutine("NastaviDaSpavas");
			StopCoroutine("maziMedveda");
		}
	}
	
	/// <summary>
	/// Refusal reaction: entry 44 with voice 87 or 88.
	/// </summary>
	public void KadNeZeliNestoDaRadi()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(44);
		ResetujIdleBrojace();
		int rnd = Random.Range(0,100);
		if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(87,0.1f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(88,0.1f);
		}
	}
	
	public void MenjaStajling(){
		StopCoroutine("Cekaj");
		// This class only ever sets the Animator bool stajling to true.
		avatarAnimator.SetBool("stajling",true);
		PustiAnimacijuBre(46);
		int rnd = Random.Range(0,100);
		if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(129,1);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(130,1);
		}
		ResetujIdleBrojace();
	}
	
	/// <summary>
	/// Entry 48 is also what VratiSamoDuzinuAnimacije replays in the dress-up room.
	/// </summary>
	public void PustiIdleDressUp(){
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(48);
		ResetujIdleBrojace();
	}
	
	public void LevelUpAnimacija()
	{
		// Blocks listening before the level-up entry 55. Sound 140 follows at 1.6 s.
		BlokirajSlusanjeZbogZvuka();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(55);
		ResetujIdleBrojace();
		int rnd = Random.Range(0,100);
		if(rnd<33){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(122,0.1f);
		}else if(rnd<66){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(123,0.1f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(124,0.1f);
		}
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(140,1.6f);
	}
	
	/// <summary>
	/// Entry 49 with one of voices 97–99.
	/// </summary>
	public void PosleLevelUpAnim(){
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(49);
		ResetujIdleBrojace();
		int rnd = Random.Range(0,100);
		if(rnd<33){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(97,0.1f);
		}else if(rnd<66){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(98,0.1f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(99,0.1f);
		}
	}
	
	/// <summary>
	/// Outfit change: entry 51 with voice 100 or 101.
	/// </summary>
	public void PromenioOutFit()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(51);
		ResetujIdleBrojace();
		int rnd = Random.Range(0,100);
		if(rnd<50){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(100,0.4f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(101,0.4f);
		}
	}
	
	/// <summary>
	/// Décor change: entry 50 with one of voices 97–99 at 0.3 s.
	/// </summary>
	public void PromenioDekorSobe()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(50);
		ResetujIdleBrojace();
		int rnd = Random.Range(0,100);
		if(rnd<33){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(97,0.3f);
		}else if(rnd<66){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(98,0.3f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(99,0.3f);
		}
	}
	
	/// <summary>
	/// Entry 61 with sound 34 and sound 89 at 3.6 s. FarbanjeLoop plays the same entry and sounds
	/// without starting FunnyPotion.
	/// </summary>
	public void PopioFunnyPotion(){
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(61);
		ResetujIdleBrojace();
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(34,0.2f);
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(89,3.6f);
		StartCoroutine("FunnyPotion");
	}

	/// <summary>
	/// Same entry and sounds as SisanjeLoop, but blocks listening first.
	/// </summary>
	public void RasteStomak()
	{
		Debug.Log("!!!!!!! ANIMACIJA RASTE STOMAK !!!!!!");
		BlokirajSlusanjeZbogZvuka();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(62);
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(42,0.4f);
		int rnd = Random.Range(0,100);
		if(rnd<33){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(102,0.2f);
		}else if(rnd<66){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(103,0.2f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(104,0.2f); 
		}
		ResetujIdleBrojace();
	}
	
	IEnumerator FunnyPotion(){
		yield return new WaitForSeconds(0.1f);
	}
	
	/// <summary>
	/// Bat swap, about 5.6 s in total. It blocks clicks, hides the model behind the effect, shows
	/// the bat for 3.6 s, then restores the model with entry 64. That entry's blokirajKlik then
	/// replaces the block.
	/// </summary>
	IEnumerator SlepiMis(){
		Konstante.zabranaKlika=true;
		modelOskar.SetActive(false);
		efekatMis.SetActive(true);
		yield return new WaitForSeconds(0.6f);
		slepiMis.SetActive(true);
		yield return new WaitForSeconds(0.8f);
		efekatMis.SetActive(false);
		yield return new WaitForSeconds(2.8f);
		
		slepiMis.SetActive(false);
		efekatMis.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		modelOskar.SetActive(true);
		PustiAnimacijuBre(64);
		yield return new WaitForSeconds(0.9f);
		efekatMis.SetActive(false);
	
	}
	
	/// <summary>
	/// Passes the call on to the pinjata object.
	/// </summary>
	void Pinjata(){
		pinjata.Pukni();
	}
	
	/// <summary>
	/// Entry 56, also used by ExtendedPranjeZuba.
	/// </summary>
	public void PustiAnimSlusanje()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(56);
		ResetujIdleBrojace();
	}
	
	public void PustiAnimPricanje()
	{
		// Each call credits both repeat-what-you-say missions by one.
		if (MisijeGlavnaKontrola.kontrolaMisija != null)
		{
			MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission9_Make_your_pet_repeat_what_you_say_10_times,1,0);
			MisijeGlavnaKontrola.kontrolaMisija.IspunjenZadatak(MisijeGlavnaKontrola.imeZadatka.Mission21_Make_your_pet_repeat_what_you_say_5_times,1,0);
		}
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(57);
		ResetujIdleBrojace();
	}
	/// <summary>
	/// Resets the dirty-teeth counter, not the brushing counter.
	/// </summary>
	public void PodesiIdlePranjeZuba()
	{
		brojIdlePrljaviZubi = 0;
	}
	
	public void ExtendedPranjeZuba()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(56);
	}
	
	public void FarbanjeLoop()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(61);
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(34,0.2f);
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(89,3.6f);
		ResetujIdleBrojace();
	}
	
	public void SisanjeLoop(){
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(62);
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(42,0.4f);
		int rnd = Random.Range(0,100);
		if(rnd<33){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(102,0.2f);
		}else if(rnd<66){
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(103,0.2f);
		}else{
			pustiZvuk.PustiZvukSaKasnjenjemFunkcija(104,0.2f);
		}
		ResetujIdleBrojace();
	}
	
	/// <summary>
	/// Headphones: 63 puts them on, 64 listens and 65 takes them off while stopping all sounds.
	/// </summary>
	public void StaviSlusalice()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(63);
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(39,0.1f);
		ResetujIdleBrojace();
	}
	
	public void FetuseSlusajZiku()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(64);
		ResetujIdleBrojace();
	}
	
	public void SkiniSlusalice()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(65);
		pustiZvuk.ZaustaviSveZvuke();
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(39,0.7f);
		ResetujIdleBrojace();
	}
	
	/// <summary>
	/// Start of brushing: hides the listener and plays 72.
	/// </summary>
	public void PoceoPranjeZuba(){
		UgasiSlushanje();
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(72);
		ResetujIdleBrojace();
	}
	
	public void OpraoZube(){
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(73);
		ResetujIdleBrojace();
	}
	
	/// <summary>
	/// Eye hits play 75 (right) or 76 (left), each with sound 5.
	/// </summary>
	public void BrknuoUDesnoOko(){
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(75);
		ResetujIdleBrojace();
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(5,0.2f);
	}
	
	public void BrknuoULevoOko(){
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(76);
		ResetujIdleBrojace();
		pustiZvuk.PustiZvukSaKasnjenjemFunkcija(5,0.2f);
	}
	
	/// <summary>
	/// Mouth touch: entry 71 with sound 13 through the static KontrolaZvuka instance.
	/// </summary>
	public void PipanjeUsta(){
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(71);
		KontrolaZvuka.kontrolaZvuka.PustiZvukSaKasnjenjemFunkcija(13,0.2f);
		ResetujIdleBrojace();
	}
	
	public void PodesiPomeranjeUstaVodoravno(float pomeraj)
	{
		// Shifts the offset by 0.5; for example, pomeraj 0 gives PozicijaCetkice 0.5 and -0.5
		// gives 0.
		avatarAnimator.SetFloat("PozicijaCetkice",pomeraj+0.5f);
	}
	
	public void PodesiPomeranjeUstaUspravno(float pomeraj)
	{
	}
	
	/// <summary>
	/// Wink: entry 74, also used as a brushing reaction.
	/// </summary>
	public void Namigne()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(74);
		ResetujIdleBrojace();
	}
}
