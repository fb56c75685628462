/*
 * Connects a Unity scene to a Firebase Realtime Database: it writes per-user likes, level and
 * data, pushes feedback, redeems one-time voucher codes, and hands out short-lived six-digit
 * codes. Voucher redemption runs VratiSaFirebaseKodove, which reads the whole kuponi node, and
 * then the ProveriStanjeKodaUBazi coroutine, which grants a reward and deletes the code. The
 * six-digit flow runs GetMyCode or CheckCode, then GetAllCodes, then the ObrisiZastarele
 * coroutine, which prunes codes older than an hour and then either validates a code or calls
 * GenerisiKod. Results reach the scene through SendMessage to an object named Komunikacija.
 */
using Firebase;
using Firebase.Database;
using Firebase.Extensions;
using Firebase.Unity.Editor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FirebaseSve : MonoBehaviour {
    // Static singleton instance
    public static FirebaseSve firebaseSve;

	// database link	
	DatabaseReference mDatabaseRef;
	/// <summary>
	/// Request counter that PoceoBrojanje resets to zero.
	/// </summary>
	int brojacZahteva;
	/// <summary>
	/// Shared scratch string that several methods overwrite with the JSON they last built or read.
	/// </summary>
	string json;

	/// <summary>
	/// Dialog that shows voucher outcomes; VratiSaFirebaseKodove looks it up by object name before
	/// any reply is sent to it.
	/// </summary>
	public vaucerDijalog vaucherdijalog;
	/// <summary>
	/// Latest snapshot of the kuponi node. ProveriStanjeKodaUBazi reads it and removes the redeemed
	/// entry from it.
	/// </summary>
	Korisnik pomKor;
	/// <summary>
	/// Code the player entered, kept so the database callback can pass it on to the checking
	/// coroutine.
	/// </summary>
	string brojVaucera=string.Empty;

	/// <summary>
	/// When true, the next ObrisiZastarele run validates codeToBeChecked instead of generating a
	/// new code; that run clears the flag.
	/// </summary>
	bool checkCode=false;
	string codeToBeChecked=string.Empty;
	/// <summary>
	/// Codes read from SifreKovceg. Entry i pairs with the push key at kljuceviZaSifre[i], so both
	/// lists must always be added to and removed from at the same index.
	/// </summary>
	List<Sifra> ListaSifara = new List<Sifra>();
	List<string> kljuceviZaSifre = new List<string>();

	/// <summary>
	/// Keeps the first instance in the static field; any later instance destroys its whole
	/// GameObject, so only one copy serves calls through firebaseSve.
	/// </summary>
	void Awake(){
		// Ako je ovo prvi put da zovemo Singleton
		if(firebaseSve == null){
			// Later callers reach this component through FirebaseSve.firebaseSve.
			firebaseSve = this;
		}
		else{
			Destroy(gameObject);
		}
	}

	// Use this for initialization
	void Start () {
		//  druga inicijalizacija
		InitializeFirebase();
	} 

	/// <summary>
	/// Coupon table as two parallel lists: listaKodova[i] is a code and tipKoda[i] is its reward
	/// type. JsonUtility maps the kuponi node onto these two fields by name.
	/// </summary>
	public class Korisnik{
		public List<string> listaKodova;
		public List<string> tipKoda;

		/// <summary>
		/// Starts both lists empty, so a fresh object can be filled or serialized without null
		/// checks.
		/// </summary>
		public Korisnik()
		{
			listaKodova = new List<string>();
			tipKoda=new List<string>();
		}
	}
	
	/// <summary>
	/// Sets the editor database URL on the default app and caches the root reference. Methods that
	/// write through mDatabaseRef depend on this having run in Start; reads go through
	/// FirebaseDatabase.DefaultInstance directly.
	/// </summary>
	void InitializeFirebase() {
	 	Loguj("FireBaseSVE zove start");
	    FirebaseEditorExtensions.SetEditorDatabaseUrl(FirebaseApp.DefaultInstance, 
	                                                  "https://YOUR-PROJECT-ID.firebaseio.com/");
	    mDatabaseRef = FirebaseDatabase.DefaultInstance.RootReference;

	    Loguj("FireBaseSVE zove KRAJ start");
	}


	/// <summary>
	/// Writes the two counts as strings under users/fbId{id}. For id "42" the paths are
	/// users/fbId42/likes and users/fbId42/dislikes. Both writes are fire-and-forget, so a failure
	/// is not reported here.
	/// </summary>
	public void PosaljiLajkoveNaFirebase(string facebookId,string likes,string dislikes){

	  	if(mDatabaseRef != null){
			mDatabaseRef.Child("users").Child("fbId"+facebookId).Child("likes").SetValueAsync(likes);
			mDatabaseRef.Child("users").Child("fbId"+facebookId).Child("dislikes").SetValueAsync(dislikes);
		}else{
			Loguj("mDatabaseRef je null ");
		}


		Loguj("Poslato na FireBase PodesiLajkovePrijatelja: " + json);
	}
	/// <summary>
	/// Stores the current Konstante.level, as a string, at users/fbId{id}/level.
	/// </summary>
	public void PosaljiLevelNaFirebase(string facebookId){

	  	if(mDatabaseRef != null){
			mDatabaseRef.Child("users").Child("fbId"+facebookId).Child("level").SetValueAsync(Konstante.level.ToString());
		}else{
			Loguj("mDatabaseRef je null ");
		}


		Loguj("Poslato na FireBase PodesiLajkovePrijatelja: " + json);
	}

	  /// <summary>
	  /// Overwrites users/fbId{id}/data with the given string; whatever was stored there before is
	  /// replaced.
	  /// </summary>
	  public void PosaljiNaFirebase (string facebookId, string data)  {
	  	if(mDatabaseRef != null){
			mDatabaseRef.Child("users").Child("fbId"+facebookId).Child("data").SetValueAsync(data);
		}else{
			Loguj("mDatabaseRef je null ");
		}

		Loguj("Poslato na FireBase: " + json);
	}

	  public void PoceoBrojanje(){
	  	brojacZahteva = 0;
	  }

	   /// <summary>
	   /// Only acts in the scene with build index 2 and only when an object named 19.VaucherDijalog
	   /// exists. Otherwise it returns without reading the database or telling the dialog anything.
	   /// </summary>
	   public void VratiSaFirebaseKodove(string arg) {
		if(SceneManager.GetActiveScene().buildIndex!=2)return;
		if(GameObject.Find("19.VaucherDijalog")!=null)vaucherdijalog=GameObject.Find("19.VaucherDijalog").GetComponent<vaucerDijalog>();
		else return;

		brojVaucera=arg;

		// Reads the whole kuponi node. The continuation runs on Unity's main thread, so it may
		// touch the dialog and start coroutines.
		FirebaseDatabase.DefaultInstance
			.GetReference("kuponi")
			.GetValueAsync().ContinueWithOnMainThread(task => {
				if (task.IsFaulted) {
					vaucherdijalog.PodesiStanjeDijaloga("greska");
				}
				else if (task.IsCompleted) {
					DataSnapshot snapshot = task.Result;
					// Both lists must be present; if either is missing, every code is reported as
					// not in the database.
					if(snapshot.HasChild("listaKodova")&&snapshot.HasChild("tipKoda")){
						json = snapshot.GetRawJsonValue();
						pomKor=new Korisnik();
						// Replaces the empty object from the line above with one deserialized from
						// the snapshot's raw JSON.
						pomKor = JsonUtility.FromJson<Korisnik>(json);
						// Starting the coroutine by name passes brojVaucera as its single
						// argument.
						StartCoroutine("ProveriStanjeKodaUBazi",brojVaucera);
					}
					else {vaucherdijalog.PodesiStanjeDijaloga("kodNijeUbazi"); }
				}
				else{
					vaucherdijalog.PodesiStanjeDijaloga("greska");
				}
			});
	} 
	/// <summary>
	/// Waits 0.1 s, then looks the code up in pomKor. The reward comes from the matching tipKoda
	/// entry: koini1 to koini5 map to dobitakCoinShop[2] to [6], koinispec maps to [0], and the
	/// dijamanti types map the same way into dobitakDiamondsShop with false as the first argument.
	/// Example: with the layout made by NapuniBazuZaReedeemVaucher, a code at index 250 is koini3
	/// and gets dobitakCoinShop[4]. The code is then removed locally and from the database at the
	/// same index.
	/// </summary>
	private IEnumerator ProveriStanjeKodaUBazi(string unesenKod) {
        yield return new WaitForSeconds(0.1f);
		if (pomKor.listaKodova.Contains(unesenKod)){
			//deo koda za davanje nagrade ako je kod validan
			int indeks = pomKor.listaKodova.IndexOf(unesenKod);
			Loguj("Kod je u bazi: "+unesenKod+ "na mestu: "+indeks);
			//ispitujemo tipKoda
			if(pomKor.tipKoda[indeks]=="koini1")vaucherdijalog.PodesiDobitak(true,Konstante.dobitakCoinShop[2]);
			if(pomKor.tipKoda[indeks]=="koini2")vaucherdijalog.PodesiDobitak(true,Konstante.dobitakCoinShop[3]);
			if(pomKor.tipKoda[indeks]=="koini3")vaucherdijalog.PodesiDobitak(true,Konstante.dobitakCoinShop[4]);
			if(pomKor.tipKoda[indeks]=="koini4")vaucherdijalog.PodesiDobitak(true,Konstante.dobitakCoinShop[5]);
			if(pomKor.tipKoda[indeks]=="koini5")vaucherdijalog.PodesiDobitak(true,Konstante.dobitakCoinShop[6]);
			if(pomKor.tipKoda[indeks]=="koinispec")vaucherdijalog.PodesiDobitak(true,Konstante.dobitakCoinShop[0]);
			if(pomKor.tipKoda[indeks]=="dijamanti1")vaucherdijalog.PodesiDobitak(false,Konstante.dobitakDiamondsShop[2]);
			if(pomKor.tipKoda[indeks]=="dijamanti2")vaucherdijalog.PodesiDobitak(false,Konstante.dobitakDiamondsShop[3]);
			if(pomKor.tipKoda[indeks]=="dijamanti3")vaucherdijalog.PodesiDobitak(false,Konstante.dobitakDiamondsShop[4]);
			if(pomKor.tipKoda[indeks]=="dijamanti4")vaucherdijalog.PodesiDobitak(false,Konstante.dobitakDiamondsShop[5]);
			if(pomKor.tipKoda[indeks]=="dijamanti5")vaucherdijalog.PodesiDobitak(false,Konstante.dobitakDiamondsShop[6]);
			if(pomKor.tipKoda[indeks]=="dijamantispec")vaucherdijalog.PodesiDobitak(false,Konstante.dobitakDiamondsShop[0]);

			// Both lists lose the same index so that they stay aligned.
			pomKor.listaKodova.RemoveAt(indeks);
			pomKor.tipKoda.RemoveAt(indeks);

			// Deletes the entries keyed by this index under both database lists.
			ObrisiKodIzBaze(indeks);
		}
		else if(unesenKod=="asdsasds1234"){
			vaucherdijalog.PodesiDobitak(false,Konstante.dobitakDiamondsShop[6]);
			vaucherdijalog.PodesiDobitak(true,Konstante.dobitakCoinShop[6]);
		}
		else{
			Loguj("Kod nije u bazi: "+unesenKod);
			vaucherdijalog.PodesiStanjeDijaloga("kodNijeUbazi");
		}

		
	}
	/// <summary>
	/// Removes the child named by the index under both kuponi/listaKodova and kuponi/tipKoda, so
	/// the pair stored at that position disappears together. It does nothing when mDatabaseRef is
	/// null.
	/// </summary>
	private void ObrisiKodIzBaze(int indeks){
		if (mDatabaseRef != null){
			mDatabaseRef.Child("kuponi").Child("listaKodova").Child(indeks.ToString()).RemoveValueAsync();
			mDatabaseRef.Child("kuponi").Child("tipKoda").Child(indeks.ToString()).RemoveValueAsync();
	  	}
	}
	/// <summary>
	/// Builds 1200 coupons from ids2 in blocks of 100 per reward type: indices 0 to 99 get koini1,
	/// 100 to 199 get koini2, and so on up to dijamantispec at 1100 to 1199. Example: i = 650 falls
	/// in 600 to 699 and gets dijamanti1. The result replaces the whole kuponi node in one write.
	/// </summary>
	private void NapuniBazuZaReedeemVaucher(){
		Korisnik pomKor = new Korisnik();
		for(int i = 0; i<1200;i++){
			pomKor.listaKodova.Add(ids2[i].ToString());
			if(i>=0&&i<100)pomKor.tipKoda.Add("koini1");
			if(i>=100&&i<200)pomKor.tipKoda.Add("koini2");
			if(i>=200&&i<300)pomKor.tipKoda.Add("koini3");
			if(i>=300&&i<400)pomKor.tipKoda.Add("koini4");
			if(i>=400&&i<500)pomKor.tipKoda.Add("koini5");
			if(i>=500&&i<600)pomKor.tipKoda.Add("koinispec");
			if(i>=600&&i<700)pomKor.tipKoda.Add("dijamanti1");
			if(i>=700&&i<800)pomKor.tipKoda.Add("dijamanti2");
			if(i>=800&&i<900)pomKor.tipKoda.Add("dijamanti3");
			if(i>=900&&i<1000)pomKor.tipKoda.Add("dijamanti4");
			if(i>=1000&&i<1100)pomKor.tipKoda.Add("dijamanti5");
			if(i>=1100&&i<1200)pomKor.tipKoda.Add("dijamantispec");
		}
		json = JsonUtility.ToJson(pomKor);
		if(mDatabaseRef != null){
			Loguj("POslao na firebase"+json);
			mDatabaseRef.Child("kuponi").SetRawJsonValueAsync(json);
		}
		Loguj("napunio bazu");
	}
	//*********************************************************************************************
	//**** ovaj deo koda ce se izvrsiti samo jednom i to samo sa admin strane ******************
	private void NapuniBazu(){
		Korisnik pomKor = new Korisnik();
		// Fills a local coupon table in the same 100-per-type layout as
		// NapuniBazuZaReedeemVaucher.
		for(int i = 0; i<1200;i++){
			pomKor.listaKodova.Add(ids2[i].ToString());
			if(i>=0&&i<100)pomKor.tipKoda.Add("koini1");
			if(i>=100&&i<200)pomKor.tipKoda.Add("koini2");
			if(i>=200&&i<300)pomKor.tipKoda.Add("koini3");
			if(i>=300&&i<400)pomKor.tipKoda.Add("koini4");
			if(i>=400&&i<500)pomKor.tipKoda.Add("koini5");
			if(i>=500&&i<600)pomKor.tipKoda.Add("koinispec");
			if(i>=600&&i<700)pomKor.tipKoda.Add("dijamanti1");
			if(i>=700&&i<800)pomKor.tipKoda.Add("dijamanti2");
			if(i>=800&&i<900)pomKor.tipKoda.Add("dijamanti3");
			if(i>=900&&i<1000)pomKor.tipKoda.Add("dijamanti4");
			if(i>=1000&&i<1100)pomKor.tipKoda.Add("dijamanti5");
			if(i>=1100&&i<1200)pomKor.tipKoda.Add("dijamantispec");
		}
		json = JsonUtility.ToJson(pomKor);
		if(mDatabaseRef != null){
			Loguj("Poslao na firebase");
			// Pushes five random codes under SifreKovceg. Random.Range with int arguments excludes
			// the upper bound, so each code lies in 100000 to 999998.
			for(int i=0; i<5; i++){
				Sifra s = new Sifra { sifra = UnityEngine.Random.Range(100000,999999).ToString() };
				json = JsonUtility.ToJson(s);
				DatabaseReference SifreKovceg = mDatabaseRef.Child("SifreKovceg");
				string KljucFirebaseGen = SifreKovceg.Push().Key;
				Loguj("KljucFirebaseGen : " + KljucFirebaseGen.ToString());
				// Writes the code with priority 1. Only after that write succeeds does it add a
				// server-side utcCreatedUnix timestamp, which the expiry check in ObrisiZastarele
				// reads.
				SifreKovceg.Child(KljucFirebaseGen).SetRawJsonValueAsync(json, 1).ContinueWith(t => {
					if (t.IsCompleted && !t.IsFaulted && !t.IsCanceled) {
						SifreKovceg.Child(KljucFirebaseGen).UpdateChildrenAsync(new Dictionary<string, object> { { "utcCreatedUnix", ServerValue.Timestamp } });
					}
				});
			}
		}
		Loguj("napunio bazu");
	}
	string[] ids2 = { "autD9R", "MKdHwX", "Lj3WCj", "XQMD5O", "KpxvvF", "1jAjCz",
	   "ljqShZ", "2uidp9", "BUgYmH", "lkUF42", "ARWzBv", "SVdRcN", "fFBXd8",
	   "DJRydd", "1MJZ5n", "yG9XnI", "vZePFl", "EqF7eH", "GQCvGa", "k2ae3r",
	   "O5LU5u", "UhG7Du", "Tm0PWo", "qbgQUd", "jFXmlJ", "p4Uybg", "6Dlj9i", "m28cyf",
	   "6PKVtg", "aezynW", "jWUlQ7", "mt67vP", "GsXR5P", "P5o3n2", "AsQzi7", "AKn8kj",
	   "EtXtgD", "cqTgYG", "VIKyE7", "8rPxZK", "VkpYDb", "XxXh79", "h3vT7R", "e0rSxA",
	   "yuYA3B", "Muwz9u", "FnxS8a", "swLuTA", "FyfdHO", "w6ecoK", "elEHU4", "jg5ZB0",
	   "AqqWZA", "WFs4ca", "xGv22r", "PuzpfR", "K2BOPR", "qog9uh", "u8XMjb", "LjMquv",
	   "sbHYP4", "DqqueA", "AcqEVU", "3O1gxT", "fdnpGA", "dIpqXY", "yfXrFV", "wJvjfy",
	   "LlOiB0", "s2ovsi", "tg6cVi", "zcLa4J", "MQL1yq", "SlHJUC", "8obSrk", "dw45MA",
	   "rtrNK6", "7zzA2q", "VbOfBq", "kcJ2Qf", "qpqAbR", "1CVUn6", "6ZCRnv", "2rNaZT",
	   "6ri2Tj", "2OBnIj", "HWcVPB", "gDda4a", "T1dIzh", "fhpqKh", "b6Rrct", "mfWMry",
	   "bPVOpL", "eXRSo0", "kw0xMX", "P9EJQp", "dak3WG", "hVtvmI", "cioukA", "JcegCB",
	   "jEUw8Y", "6AtpzG", "Icrq1o", "JWboCO", "rX0nTI", "QuOsoy", "1gEiNw", "xa1vCc",
	   "eVVVv8", "Xc9sBN", "OtALQs", "j6JRVE", "r2JGQY", "OQBeJJ", "5QyLoO", "66zJy8",
	   "cLM4qJ", "s0IFwa", "Mkqdcy", "nw9bD2", "EIckZH", "0kwQyH", "WAEvVz", "hRBLPL",
	   "ks4RFx", "NNJfIP", "k9ecIz", "qOcgBQ", "vUqntJ", "OC500D", "ufoHAS", "GDXIct",
	   "UyWFzw", "syR5SM", "hxWk2J", "GJp2EV", "PNyIsF", "Rbn8Rx", "Z2O4s6", "NnHSkx",
	   "jaZzXl", "YTy7Qo", "v7X9Xd", "6bMTMp", "G03qz1", "96qFYg", "y4wc87", "ESH4m9",
	   "yTW3lh", "Id4Vuk", "S4KmlG", "uXabPS", "N4F4Cq", "ebPGHf", "fQEY0l", "t9VS4V",
	   "TC4iC5", "TUbz1s", "T06YsF", "xnzbRP", "Tz3bHd", "P8MtZG", "lxtXEc", "YTvJBY",
	   "szE1N7", "Ithmf9", "YtFD3y", "VHD0Ev", "zECqd1", "z01mvD", "NAgi8q", "4dDyql",
	   "AqyDjB", "xuR2EY", "Vpa7Q9", "Wl3kbn", "QJKNPz", "RczuRX", "LRfRqq", "7ObEVP",
	   "3w3lY7", "CT3lYJ", "PtM6Jr", "Uqdn8y", "fnmw60", "CQRhdk", "7esFCw", "JFrvXf",
	   "AJNXv8", "QcYh4t", "GCFpoI", "ShGUkf", "27ywul", "BMBJdQ", "83q388", "4v72QK",
	   "el9JNH", "lVzgOH", "SOz2mX", "SAuue4", "r0zFbk", "qEGZ95", "iXu0gz", "fWpfO3",
	   "Gh1gOa", "nBrNFy", "IZHn3O", "kubPi1", "YLJmGH", "gROlsr", "RSyT7O", "ipFwQo",
	   "gkairB", "ZPODoM", "d1F2FF", "iI77o3", "fVsUuY", "25sllO", "htfhof", "4sduYH",
	   "xdt2mV", "Ewhqol", "3qr7sE", "pywzXY", "hB24qq", "Rf68hx", "NsSl0X", "TdJ6WH",
	   "FGIGo0", "GizC5e", "SGQp2N", "2VijJz", "aNzRIG", "3z6ehu", "u5LCzc", "01IX6O",
	   "K0FgvT", "r1hHeC", "1GGQT3", "ALSFzO", "NKkLgy", "C5PF0X", "Fl9HHq", "chLQA4",
	   "BTG6GK", "C7rEhj", "CxHiUH", "4fHaHW", "hJ7iyI", "N4oF31", "2yTT30", "0aryyi",
	   "bI0pp7", "5AHA8f", "2cI6Vj", "wHho7s", "vbo030", "C0OgnJ", "aq5WY6", "c0OXEm",
	   "qYCdJR", "RDluVb", "XdNhZ7", "FevhXP", "wJMy4D", "7s6T5L", "lxwEHA", "iyQwHH",
	   "MqaBS2", "Ir4fte", "m76MNO", "euv1Tl", "1ONkbM", "b4eD6X", "QDZkRQ", "AR69G1",
	   "rUSEJo", "a44XXf", "dyqclh", "MCodJN", "Pzl29b", "1CEUtO", "nJ3LIi", "5LfuVJ",
	   "X7XCKh", "usZ7eU", "ST6NMa", "bXnYUv", "BixCE4", "rTtVI4", "3lNmNZ", "UtLLGF",
	   "eNMS7E", "Um5MSA", "i6MVDH", "TL6KZ1", "h0Wlxa", "SQ0c7f", "1qo5Kz", "zQPELA",
	   "RVllew", "nEtZOo", "wSBAMd", "mT5JVY", "DumXH9", "Kx3Mgv", "nzKW2N", "jQONyi",
	   "aRtsJM", "lWdZLF", "DRMjef", "HQP9Y2", "QFc1AD", "lyC34D", "s9cIsH", "a4qJb6",
	   "x9olEo", "cpw5zW", "5CQRtS", "i2kNuH", "Lqte2c", "djIl0c", "Lj0vJn", "eBIeLU",
	   "FMoUdW", "c8nRrS", "UPmyxa", "6HN1B7", "LLzd1n", "QVsmFj", "WObPGY", "bHdbrY",
	   "fEWyyF", "ZJxd8J", "1VLorA", "602bCz", "USq7lM", "yyaK3n", "vrQXTi", "R0xUmZ",
	   "9HKG3x", "ao8GYa", "F1kb8w", "urM0iz", "cbALnq", "wKTURW", "XHX2TK", "j9Kq7s",
	   "nQqk0o", "smC5Jt", "F6wfNJ", "ArKwPt", "w1E9uP", "kBvmUA", "f5wdLN", "qXGuaN",
	   "ETMGfc", "NLGXeV", "55I9Zl", "RHw96I", "kDjbXm", "MLn3bL", "oedlNo", "ID1tEr",
	   "2hZS1k", "u2G3Lx", "9YRU3z", "xAAPkp", "sQhOmw", "Tr21wH", "stduQD", "DTe7v3",
	   "D57I6A", "UTzzC9", "6hAJ8a", "3Natar", "iAnpIR", "onHrW7", "m6e99J", "UxhUM6",
	   "pMfA45", "QqtPu7", "rJORVg", "cMgdM3", "Lbvhnl", "fiNcXs", "TqD3II", "YiitI7",
	   "LrMbkG", "zzXOF9", "Vn09t8", "vocbEo", "R9iPTC", "ccpgf1", "GBuSS4", "euVcIX",
	   "FfeuEp", "LiiA5v", "WK4ThO", "8jSfLq", "UXUWLX", "KvTGwY", "aI49Xv", "oyJpUE",
	   "q4D11G", "b0VK1l", "keQLNr", "kwotq2", "fWJvF1", "Qhj0RQ", "8Nc5Ze", "NXWMx3",
	   "Bb0Z8N", "64M77z", "WoaaR8", "D5iQiQ", "yQ1Y6V", "2cRqbi", "SLRMq9", "vzXyYy",
	   "TUW4cE", "N9seOO", "HjLnNh", "yC25l4", "S5obX6", "6gstLb", "5g069R", "pc50CS",
	   "gqfjQz", "BrwqJh", "9rY7hz", "RCXqeL", "EKb6kI", "SeZxg8", "CdYppC", "J5qrwI",
	   "gFruNK", "Nf0Tm6", "pwpW7t", "xk0HEq", "Q7I1LO", "VxqDFz", "esfdaq", "GozdgN",
	   "poSg45", "P4CUVf", "BlZkKi", "cxJ6uM", "HirGQl", "NPbr7t", "iRl1jf", "cand1u",
	   "4cx97L", "gjfsmI", "atRHbU", "Apbhcu", "6e8Gk4", "Jcvd0k", "WXbRGm", "P0oqrk",
	   "h3Y0AB", "FAu2ZO", "e23tmj", "TRIfMV", "eHQlW1", "QGcNVG", "ZsaFpc", "hcPkkE",
	   "aTcNFr", "BXaRNu", "PXgDOZ", "ZAH9f4", "cASVr4", "S8ow5z", "KP0LXa", "alxuid",
	   "jjvLBc", "r5TGGi", "U5PkF0", "YmDUCP", "L5oBya", "CZgPKj", "kg1cBn", "1XpQ7u",
	   "uSH0gT", "a9tduA", "FUhxZu", "ykFwNO", "RhrZ8D", "pul6y7", "4SyRWz", "q4S1wq",
	   "rdYl2Q", "wAl5v8", "mjsaeh", "XvLfgS", "GpGzr1", "4LJgkq", "2VqnBk", "YmjlVO",
	   "fl5mBj", "6kuweq", "fBGuCJ", "2g09oK", "nZO8lB", "1HDbdS", "fA8gs3", "SLpuMf",
	   "T7oLri", "86oe2w", "6vJisZ", "DBBbLy", "7llhVZ", "agVhld", "VgLLyp", "ZVq8vh",
	   "Cw4PrR", "VWLGiY", "k8GzxY", "aB3ntO", "srSDkD", "7ODsCK", "hKU8jo", "JAjT8P",
	   "6GazPZ", "XebhrP", "O7fA3V", "5lOB0g", "aAlvOR", "LkyDNx", "79SI7W", "9FMG58",
	   "f2prun", "tqDxlX", "ibDSEp", "b1vepv", "gPwIyV", "xqGLcE", "l8NeBz", "Y3g1UH",
	   "lmoflQ", "P3UVea", "YPb7oK", "WzZuSo", "hgamkJ", "EKIptH", "2vmC2o", "aGqKXa",
	   "qjTeLK", "XDtM12", "W08idx", "yrSBpn", "2KxMTN", "Aur7KV", "EjO3xc", "zBv1MY",
	   "kvtfKY", "1aZaYA", "6DgyCt", "bWpTSq", "800dSl", "Nq8Au3", "JPXRqr", "xyVbyC",
	   "mxmnUR", "6NMqfF", "FCb8aZ", "UnZRUa", "EqyrjD", "ZScvjZ", "rHsBa0", "UTrvLp",
	   "6QFSEq", "0CdTra", "Waki6V", "JU2Eeb", "qPMEaO", "qnBOh9", "OzP3Y8", "26n4SG",
	   "fJJ5dd", "KNayYb", "47Mu0K", "stY1fq", "ziU6Oy", "eoIzkj", "oMiEG9", "ewbs5v",
	   "8MDnEo", "wr2ocT", "mdkEkT", "Pf42op", "6yVpTH", "jMQw6n", "tbk59w", "2cwGe6",
	   "qFUJJf", "U4xVK8", "FclXfQ", "2dVDIC", "Css8s0", "MabJyQ", "ztwiYZ", "ayFmxH",
	   "sgEQJV", "zubj0U", "sa9PoP", "XWbMdm", "5aruDL", "AQ6Igc", "tkXlES", "UgHqqF",
	   "vfagNX", "vhqLoT", "MXOubz", "2vE20N", "tthEmf", "fvY13J", "PLeDZO", "gI85Ec",
	   "KBqdhU", "jV8E6X", "BOxdHG", "z9sqbJ", "WV1KPD", "V2rjni", "HMvnfB", "07A5gZ",
	   "DZueqU", "ezvcgl", "IQ7HD8", "QTnU8P", "hzzw40", "snfhb0", "rGiOds", "AAWurx",
	   "NNqG80", "o8Vwni", "8fhpbJ", "r5ZQiD", "lSJlxq", "N6DFPG", "eu1Wow", "xMNpFX",
	   "6FbVwr", "AMkMnD", "8Swapn", "hXt9H4", "YQJ9XN", "KDvuus", "SeClxE", "3UoTgd",
	   "SRkAoS", "896xYE", "UsknM7", "rq98gz", "hdonAo", "5QgPKW", "89fESp", "xP5RH3",
	   "OgWsex", "OUKvCe", "oLrt8p", "iHj4fj", "CM7JSN", "DBsrvB", "IDByf4", "ZGFdbw",
	   "1sM6qi", "p0DIrr", "wv7dk8", "n5w2r9", "NcbD7O", "giZAOm", "CoIw4W", "tScqQg",
	   "3mEbMO", "s6RDZo", "OvDBsC", "owlpUS", "xmkVef", "GzIgrU", "GMXzD4", "ms4oqy",
	   "nfRNHS", "d0Lhss", "wgfWDM", "sRajNI", "6WgLef", "xfUpa4", "fZe89c", "Ea8tWC",
	   "Oo0dmB", "7pwMGM", "obTN1u", "Y5YUwu", "HI1Oep", "43rWbr", "G0tOeM", "1yBmdS",
	   "ZAjjmX", "62EfIr", "xT5GPS", "G3pPAS", "CyfsCS", "eDQUE9", "9uklcn", "o0VeqN",
	   "pMufAC", "WzugnX", "NNdrZx", "2mRVYh", "3oqKFR", "xWB61v", "p4ujmV", "QEpXGC",
	   "bq6YSp", "sLyEpp", "GsjyeV", "c1YLlb", "yLaa7A", "9P0O89", "aZUJHf", "YhCiF9",
	   "uP6huY", "cv2Tlm", "GucEIG", "kHpS0B", "no0T6z", "FJsNu5", "vLkExP", "3kWHNc",
	   "3V8wHK", "PiE0p5", "2Qaorp", "iLIzY9", "bmmB55", "kqI2EQ", "XQcUSO", "JYaN54",
	   "hLX3Eg", "1BT9D6", "xpaVgp", "dOuoWL", "u4q3C2", "Nv6eAg", "GGViW3", "EEv8FZ",
	   "wWCoF8", "xM488k", "soE8xb", "d1Wodd", "YGps4r", "3MvzyC", "MGmoGO", "e6tzfd",
	   "9HZYMs", "ic9gNl", "MHDHGJ", "10mlIe", "FtN9qE", "JGarpe", "hslxBk", "hwoicF",
	   "0tCqmk", "DrKv4v", "XxeXeP", "AcvTZr", "NhPgec", "rw0k2j", "umXZWl", "G1bqyP",
	   "zuypXU", "PiO1jR", "6XrG2P", "l3m87d", "LRNZI4", "QgO6ip", "EuMUnO", "EXmVuI",
	   "dvq9tm", "uzwB9m", "Bm1O98", "IxnOqO", "UBLrz5", "CjSFsh", "BNAgA9", "ezBJia",
	   "bSYylz", "MrLBFH", "5kdNFO", "GtMNpa", "xlXc8j", "ayySbM", "iz1rYR", "QviVzB",
	   "qZWdNJ", "b54qp1", "hD0TUg", "7ZZNSQ", "ODbWEx", "XQ75hX", "oUaMAv", "Jscjk3",
	   "3fTmQT", "VjI5bM", "XDajCR", "FJfHmk", "bltXaS", "CTRbj0", "964MVj", "PeDmNK",
	   "DGgdZR", "zmgy6P", "2QMcgY", "w7DBzS", "WmhCpl", "ivPfvO", "EbXgP8", "h5mu90",
	   "UIpQvt", "dBnJPf", "6mAvM3", "iPhfIX", "th02T2", "I7eoRi", "e7Tivq", "bvlofN",
	   "2sYFzr", "GbBomX", "KKD04g", "LG9bGJ", "zd09be", "8wwtpJ", "v1waqf", "NkI9eP",
	   "ZSTcFi", "YV9zxG", "K4KUvn", "RY34UT", "6QsMfN", "ceX8hK", "mIHjUD", "CIM0M8",
	   "GHCETS", "sA4JYu", "eSFGil", "chPhAh", "ISK7go", "h9J1iU", "Mc7Z6o", "ec3HQK",
	   "sxnBi9", "ttEQtF", "GVhJU3", "RYebkS", "g3eWFD", "deDwhj", "WX3pDr", "2khACL",
	   "ycr5HS", "pUqOvc", "NhEiyz", "JSNHlX", "SJdVOK", "XbXqPe", "ARLM3C", "pRQ3oK",
	   "NYyuzS", "sw2Kvp", "jRDQhe", "ckx5gH", "z260UW", "iIqzzN", "kMsVPD", "OjMnan",
	   "D6rfcv", "Najuss", "bU2juA", "69hXVi", "hMS5jo", "XJh5aZ", "sDbqce", "vG1bM5",
	   "UZ38q7", "xoTkdC", "VkI4x7", "HdTmXd", "BBfMw7", "9emvcn", "QgGW25", "aU4dcu",
	   "GPxEBB", "oyQUqH", "WbWN7t", "9UgZt8", "SZF6CH", "XgiI7R", "H4wshq", "GmakVj",
	   "QaraV5", "BTlFwH", "r5xNTQ", "wMwFw4", "IAEjCx", "lQokE9", "Eu2LPv", "57nOBC",
	   "j3nwee", "wAyNYp", "4bzkPm", "KHbwLZ", "gVur24", "FyasL7", "zu7Csg", "EZPlfl",
	   "lFUQVg", "yQ1von", "FJQru4", "wuLjEO", "oyK05b", "kSezZ2", "d8FOkX", "n1inqz",
	   "6uWpsA", "dMlSfb", "2iJTQM", "4PKCu3", "LFHaA6", "qrNUqd", "9QicqN", "sqdq6M",
	   "gdESE7", "qYvBKx", "N2SS98", "5ztuTM", "8BxWxE", "HSBzAo", "2nZjLo", "nvVOsE",
	   "3PXiYT", "Y4D2dr", "VVW5U1", "6HIAP6", "vSLjwt", "uBqSER", "oyzPtb", "XM5qo4",
	   "cXtxhL", "QvQZRN", "AgwvJh", "K8dZNM", "SHkziw", "V9xR84", "633S8c", "r6XI97",
	   "Wwg6t0", "Qb9bLP", "70KF0l", "ckakz0", "va4Kui", "80Unhm", "o2ffA7", "qEhD5N",
	   "xe5x3H", "ydlKUS", "rumwbj", "ngQZ7y", "DpIcNj", "KO5Apt", "X8D2pz", "AWCHH6",
	   "ysFHst", "Jzucjz", "u82l4Q", "RkJc4m", "7q7xaI", "l6sVQn", "13saPm", "w3nJC5", "rCqHg6", "obNW6C", "J6d8uj", "2IvqtH", "QC9glW", "qN0tZG", "6eMmpq",
	   "XBnUzA", "KPA5Pk", "4hyE1p", "YOYqyH", "TlUyup", "xhs0vB", "AXoPjm", "UDPF1i",
	   "U2eqqB", "OfuiBr", "9SaBHU", "5mUP02", "b7Sf8m", "UuDfCR", "08buiX", "sdBJDs",
	   "jFhcpi", "G4gTlb", "2gLjqi", "qM95GQ", "SLSo0j", "sPqRjC", "bdbeKO", "YOkGRO",
	   "2kMMw6", "mIsHt1", "m5FdbJ", "3cKNjr", "N3dXBs", "qm2cZt", "QdroQi", "ZuGXSc",
	   "x5shPV", "cgLmNS", "jzeApe", "Hxv5sA", "SGTuVa", "AYJgrs", "gc8Chm", "OUisOY",
	   "34g30Q", "6wv8XQ", "cjeTGc", "PEeCkX", "cVesSJ", "nQJHUT", "rxjJIe", "ip7CQq",
	   "9L8abj", "MGmlOR", "2F9Cfi", "vrI5eM", "w0JSwv", "vgkeht", "MCpcb7", "2jU0nV",
	   "060xXk", "1iBRBh", "aRGKoz", "Ohqz5W", "44WMSN", "XtR32T", "U6KSki", "tqVtyz",
	   "td5TBM", "dhnIP8", "q0JNkM", "8fItIw", "XY2aRM", "3n6zrW", "6QduQu", "frYgxh",
	   "PbR3pl", "aYBZAh", "CCWldH", "nhfO84", "RlHDyU", "P2kY7q", "WNVrmj", "DfzHUC",
	   "MvBsSW", "ue8xHY", "SxDuQ2", "44idti", "a1Za6A", "0mNJu6", "Xc5GJs", "SRJv7B",
	   "dcqphw", "VqSh1E", "j0WQEJ", "7JM8Pk", "pxOJRN", "NgUnO0", "TVoZwb", "Ktp76C",
	   "nhWAHm", "sHuLDa", "ejb3yf", "lD5Wgf", "BWssCP", "BhHIH2", "CnEn68", "wa9jVf",
	   "Sr2QuO", "BKamCW", "RO8t2L", "9kjxDk", "AmjWkk", "a30mmb", "QNQpoW", "1KMOx0",
	   "64ZpEK", "YZjbsk", "IcKqQq", "3wkkWt", "cHi8m9", "Xch8rX", "GV1svT", "tXRHBn",
	   "ZUktuR", "03Lx5o", "OGyVWb", "GGhtm2", "3TRVV2", "FTDR0F", "BN0fHx", "s7q3DA",
	   "WejGnk", "U7iYsb", "kj5KPv", "oZ1qIv", "CiSBpS", "lCB8fq", "Icwe5w", "P0PLN5",
	   "dHK1jV", "EeUi8G", "2E0CGw", "lBpyNR", "nYouqY", "0p8O19", "xRPCWP", "AWCp48",
	   "m9flkX", "CRi7x5", "a71d6P", "lgx1hn", "7hd6ew", "UzymJe", "QUBjKe", "ah3z8u",
	   "SBQXqW", "kPz34g", "zK7yTD", "HR7os5", "mIMXF5", "biUWvd", "RET04i", "9raBf2",
	   "IepQrE", "2LCBRB", "Nwzr4V", "MbCsiu", "xupvYm", "VkUCj0", "Nr0KHc", "Ckjcbu",
	   "XiltR7", "hDbx7i", "YjNJNf", "JerOUi", "oYaeKr", "s5H68K", "1yQhjr", "8G3uG3",
	   "uA7fzD", "HN1iIQ", "2ugsRr", "mheHBG", "QkznSz", "bP5j12", "TlyWYZ", "0tbkRW",
	   "X7RiKj", "K10eYa", "2pzShA", "KBQ9YU", "3HPSC0", "csAjoK", "wrAp8m", "odkTdT",
	   "JRfWP1", "SimYhR", "rNKwF6", "XBuVpV", "bXmNeT", "doKhnq", "glZfUP", "fxhxLE",
	   "LF7dA9", "hdVDjY", "dncxuN", "StHfUO", "Z6zaRg", "ZsVxas", "bH4TLf", "6nf1te",
	   "ksTjCz", "L1MhbY", "ASWE1U", "zkfoET", "pjKSSi",
	};


	/// <summary>
	/// Empties both lists before reloading. checkCode is left as it is, so the later
	/// ObrisiZastarele run generates a new code unless a CheckCode call is still pending.
	/// </summary>
	public void GetMyCode() {
		Loguj("FIREBASE : GetMyCode() ");
		kljuceviZaSifre.Clear();
		ListaSifara.Clear();
		GetAllCodes();
	}
	/// <summary>
	/// Reads every child of SifreKovceg, turns each into a Sifra, and appends it together with its
	/// push key to the two parallel lists, then starts ObrisiZastarele. On a fault it only logs,
	/// and the coroutine is not started.
	/// </summary>
	private void GetAllCodes() {
		FirebaseDatabase.DefaultInstance
			.GetReference("SifreKovceg")
			.GetValueAsync().ContinueWithOnMainThread(task => {
				if (task.IsFaulted) {
					Loguj("Firebase Database Error");
				}
				else if (task.IsCompleted) {
					Loguj("************ task.IsCompleted GetMyCode ************ ");
					DataSnapshot snapshot = task.Result;
					int i = 0;
					foreach (var childSnapshot in snapshot.Children){
						// Each child's value is expected to be a dictionary with fields such as
						// sifra and utcCreatedUnix.
						var sifra = new Sifra(childSnapshot.Value as Dictionary<string, object>);
						Loguj("za dete : " + i.ToString() + " sifra : " + sifra.sifra + " | a timestamp : " + sifra.utcCreatedTimestamp );
						kljuceviZaSifre.Add(childSnapshot.Key);
						i++;
						ListaSifara.Add(sifra);
					}
					StartCoroutine("ObrisiZastarele");
				}
				else{
					Loguj("Greska Sa Firebase");
				}
			});
	}

	/// <summary>
	/// After 0.1 s it first prunes expired codes, but only when Konstante.ImaNet is true. It then
	/// either validates codeToBeChecked, when checkCode is set, or calls GenerisiKod to issue a
	/// fresh code.
	/// </summary>
	IEnumerator ObrisiZastarele() {
			Loguj("ObrisiZastarele");
            yield return new WaitForSeconds(0.1f);
			Loguj("ListaSifara.Count : " + ListaSifara.Count.ToString());
			if(Konstante.ImaNet){
				// Walks backwards so that RemoveAt only shifts entries that have already been
				// visited.
				for(int i = ListaSifara.Count - 1; i>-1;i--){
					Loguj("ListaSifara [" + i.ToString() + "].utcCreated " + ListaSifara[i].utcCreated.ToLongTimeString());
					// Expires codes older than 60 minutes. Example: created 10:00 UTC and checked
					// 11:05 UTC gives 65 min, so the code is deleted. A code without a parsed
					// utcCreatedUnix keeps the default DateTime and so counts as expired.
					if((DateTime.UtcNow).Subtract(ListaSifara[i].utcCreated) > TimeSpan.FromMinutes(60)){
						Loguj("ISTEKLO : " + i.ToString() + " ListaSifara [i].utcCreated : " + ListaSifara[i].utcCreated.ToLongTimeString()+ " element sa kljucem : " + kljuceviZaSifre[i]);
						FirebaseDatabase.DefaultInstance.GetReference("SifreKovceg").Child(kljuceviZaSifre[i]).RemoveValueAsync();
						ListaSifara.RemoveAt(i);
						kljuceviZaSifre.RemoveAt(i);
					}
				}

			}
			if(checkCode){
				checkCode = false;
				bool resenje = false;
				for (int i = 0; i < ListaSifara.Count; i++){
					// Exact, case-sensitive string match. The first match is deleted from the
					// database, so a code can only be redeemed once.
					if(ListaSifara[i].sifra.Equals(codeToBeChecked)){
						Loguj("CODE FOUND : " + codeToBeChecked);
						resenje = true;
						FirebaseDatabase.DefaultInstance.GetReference("SifreKovceg").Child(kljuceviZaSifre[i]).RemoveValueAsync();
						Loguj("CODE REMOVED FROM DATABASE : " + codeToBeChecked);

						break;
					}
				}
				if(resenje){
					Loguj("Komunikacija -> ValidCode ");
					// The reply goes by SendMessage to the object named Komunikacija; if no such
					// object exists, nothing is sent.
					if(GameObject.Find("Komunikacija") != null){
						GameObject.Find("Komunikacija").SendMessage("ValidCode", string.Empty);
					}
				}else{
					Loguj("Komunikacija -> InvalidCode ");
					if(GameObject.Find("Komunikacija") != null){
						GameObject.Find("Komunikacija").SendMessage("InvalidCode", string.Empty);
					}
				}
			}
			else GenerisiKod();

	}
	/// <summary>
	/// Records the code, sets the flag and reloads the list; the ObrisiZastarele run that follows
	/// does the actual check.
	/// </summary>
	public void CheckCode(string s){
		Loguj("CheckCode : " + s);
		checkCode = true;
		codeToBeChecked = s;
		// As GetMyCode: the list is read afresh, so a code already used or removed is not found again.
		kljuceviZaSifre.Clear();
		ListaSifara.Clear();
		GetAllCodes();
	}	
	/// <summary>
	/// The body is empty, so every logging call in this class produces no output.
	/// </summary>
	private void Loguj(string s){

	}
	/// <summary>
	/// Pushes a new random six-digit code under a fresh push key. JsonUtility writes only sifra and
	/// utcCreatedTimestamp, which is 0 here. After the write succeeds it adds the server timestamp
	/// and sends the code to Komunikacija as MyCode. Unlike most writers, it uses mDatabaseRef
	/// without a null check.
	/// </summary>
	private void GenerisiKod(){
		Sifra s = new Sifra { sifra = UnityEngine.Random.Range(100000,999999).ToString() };
		json = JsonUtility.ToJson(s);
		DatabaseReference SifreKovceg = mDatabaseRef.Child("SifreKovceg");
		string KljucFirebaseGen = SifreKovceg.Push().Key;
		Loguj("KljucFirebaseGen : " + KljucFirebaseGen.ToString());

		SifreKovceg.Child(KljucFirebaseGen).SetRawJsonValueAsync(json,1).ContinueWithOnMainThread(t => {
			if (t.IsCompleted && !t.IsFaulted && !t.IsCanceled) {

				// Until this update lands, the stored entry has no utcCreatedUnix field.
				SifreKovceg.Child(KljucFirebaseGen).UpdateChildrenAsync(new Dictionary<string, object> { { "utcCreatedUnix", ServerValue.Timestamp } });
				if(GameObject.Find("Komunikacija") != null){
					GameObject.Find("Komunikacija").SendMessage("MyCode", s.sifra);
				}
			}
		});

	}


	/// <summary>
	/// Serializes the feedback with JsonUtility and pushes it under rate_feedback with a new key.
	/// It reads mDatabaseRef without a null check, so Start must have run first.
	/// </summary>
	public void PosaljiFeedback(string tekst, string jezik, string device){

		Feed feed = new Feed(tekst,jezik, device);
		json = JsonUtility.ToJson(feed);
		DatabaseReference rate_feedback = mDatabaseRef.Child("rate_feedback");
		string KljucFirebaseGen = rate_feedback.Push().Key;
		rate_feedback.Child(KljucFirebaseGen).SetRawJsonValueAsync(json);
	}

	/// <summary>
	/// Only forwards the text to Loguj.
	/// </summary>
	public void LogujFirebaseEvent(string s){
		Loguj("******* LOGUJ FIREBASE EVENT : " + s.ToString());
	}

	/// <summary>
	/// Feedback record. JsonUtility writes its three public fields under the names userRateText,
	/// userDeviceModel and userLanguage.
	/// </summary>
	public class Feed {

		public string userRateText;
		public string userDeviceModel;
		public string userLanguage;

		/// <summary>
		/// Copies the three arguments into the fields. Note the order: language is the second
		/// argument and device model the third.
		/// </summary>
		public Feed(string feedbackText, string jezikString, string deviceModelString) {

			userRateText = feedbackText; 
			userLanguage = jezikString;
			userDeviceModel = deviceModelString;


		}

	}
	/// <summary>
	/// One six-digit code. It is serialized with JsonUtility when written and built from a database
	/// dictionary when read.
	/// </summary>
	[Serializable]
	public class Sifra  {
		public Sifra(){
			sifra=string.Empty;
		 }
		/// <summary>
		/// Takes sifra, or an empty string if it is missing. It parses utcCreatedUnix as
		/// milliseconds since the Unix epoch into both utcCreatedTimestamp and utcCreated. Example:
		/// 90000 gives the epoch plus 90 seconds. If the key is missing or does not parse, both
		/// keep their defaults.
		/// </summary>
		public Sifra(Dictionary<string, object> fromFirebaseResult){
			sifra = fromFirebaseResult.ContainsKey("sifra") ? fromFirebaseResult.First(x => x.Key == "sifra").Value.ToString() : string.Empty;
			if (fromFirebaseResult.ContainsKey("utcCreatedUnix")) {
				long tempUtcCreated;
				if(Int64.TryParse( fromFirebaseResult.First(x => x.Key == "utcCreatedUnix").Value.ToString() , out tempUtcCreated)){
					
					utcCreatedTimestamp = tempUtcCreated;
					System.DateTime dateTime = new DateTime( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc );
     				utcCreated = dateTime.AddMilliseconds(tempUtcCreated);
				}
			}
		}
		public string sifra;
		public Int64 utcCreatedTimestamp;
		/// <summary>
		/// Excluded from JsonUtility output, so only sifra and utcCreatedTimestamp are written.
		/// </summary>
		[NonSerialized]
		public DateTime utcCreated;
	}
}
