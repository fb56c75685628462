/*
 * Spreads the dugmiciEnergija transforms evenly across the HUD camera's visible width, inset 0.57
 * world units from each edge, keeping each y and z. This runs at Start and again after the app
 * resumes.
 */
using UnityEngine;
using System;
using System.Collections;

public class DugmiciSredina : MonoBehaviour {
	
	public Camera HUDCamera;
	public Transform[] dugmiciEnergija;
	
	// Use this for initialization
	void Start () {
		PodesiDugmice();
	}
	
	public void PodesiDugmice()
	{
		//nasao sam poziciju potpuno desnu pa posle potpuno levu da izracunam duzinu
		float duzinaSa = (HUDCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0))).x - 0.57f;
		float duzinaSj =(HUDCamera.ScreenToWorldPoint(new Vector3(0, 0, 0))).x + 0.57f;
		
		// Example: screen edges at -5 and 5 give ends at -4.43 and 4.43. With 3 buttons the
		// spacing is 4.43, giving x = -4.43, 0, 4.43.
		float razdaljina = (duzinaSa - duzinaSj)/(dugmiciEnergija.Length - 1);
		for(Int32 i = 0; i < dugmiciEnergija.Length;i++)
		{
			//menja poziciju svakog 
			float pozicija = duzinaSj + i * razdaljina;
			dugmiciEnergija[i].position = new Vector3(pozicija, dugmiciEnergija[i].position.y, dugmiciEnergija[i].position.z);
		}
	}
	
	void OnApplicationPause(bool paused)
	{
	
		
		if(!paused)
		{
			
			
			// Waits two end-of-frames before reading the screen width again.
			StartCoroutine(PodesavanjeDugmica());
		}
	}
	
	IEnumerator PodesavanjeDugmica()
	{
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		PodesiDugmice();	
	}
}
