/*
--Recnik--

BabyBump = Trbusni
PregnancyProgression = Napredak Trudnoce

*/

using UnityEngine;
using System.Collections;
using Malee;
using Firebase;
using System;
using UnityEngine.UI;

public class PregnancyProgressionChargeControll : MonoBehaviour {

	/// <summary>
	/// (Scale Object) Ovaj objekat se scaluje u odnosu na progress Trudnoce.
	/// </summary>
	public Transform scaleObj;

	/// <summary>
	/// (Moving Object) Kako se progress Scaluje, ova baba se pomera u odnosu na to kako se scale-uje objekat.
	/// </summary>
	public Transform movingObj;

	/// <summary>
	/// Text koji prikazuje nedelju trudnoce [5/9]
	/// </summary>
	public Text weekText;
	private  int brojac;
	[Range(0, 1)]
	public float progresssss;
	float v = -1;

    void OnEnable()
    {
        // Progress repeats every 30 levels, and a multiple of 30 counts as full. For example,
        // level 45 gives 15/30 = 0.5, and level 60 gives 1.
        int br = Konstante.level % 30;
        if ( br != 0)
		SetProgress((float)br/30);
		else
		SetProgress(1f);

		// Waits until the end of the frame so the week is filled in after the localized text has
		// been written into weekText.
		StartCoroutine("OsveziNedeljuTrudnoce");
    }

	public void SrediJezik()
	{
		SrediNedeljuTrudnoce ();
	}

	public void SrediNedeljuTrudnoce()
	{
		string trenutni =  PlayerPrefs.GetString ("jezik", "Engleski");
		// This uses the bar's 30-level cycle, a multiple of 30 counting as its end. For example,
		// level 10 gives (int)(10 / 3.5) + 1 = 3, so "3/9", and level 30 gives "9/9".
		int nivoUCiklusu = Konstante.level % 30;
		if (nivoUCiklusu == 0) nivoUCiklusu = 30;
		int nedeljaTrudnoce =(int)(nivoUCiklusu / 3.5f) + 1;
		// Arabic text is expected to contain a bare X placeholder, other languages "[X]". The
		// replacement works only once, because the placeholder is gone afterwards.
		if ( trenutni == "Arapski")
		{
			weekText.text = weekText.text.Replace("X",nedeljaTrudnoce.ToString() + "/9");
		}
		else
		{
			weekText.text = weekText.text.Replace("[X]", nedeljaTrudnoce.ToString() + "/9");
		}
	}

	IEnumerator OsveziNedeljuTrudnoce ()
	{
		yield return new WaitForEndOfFrame ();
		SrediNedeljuTrudnoce ();
	}

    public void SetProgress(float prog)
    {
        // At prog 1 the bar is 630 wide and the marker sits at x 3.08. Both scale linearly with
        // prog.
        scaleObj.localScale = new Vector3(630f * prog, 1f, 1f);
        movingObj.localPosition = new Vector3(prog * 3.08f, 0f, 0f);
    }


	void Update()
	{
	}
}
