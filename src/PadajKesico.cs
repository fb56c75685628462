/*
 * Flies a spawned object along a randomly shaped quadratic Bezier curve, from where it starts to a
 * random point near y = -4, then deactivates and destroys it. Start fixes the landing point and
 * calls Setuj_Bezijera. That method sets the control point and a per-object speed, then raises the
 * flag that lets Update advance the curve each frame.
 */
using UnityEngine;

/// <summary>
/// Script za flying od bar kesica.
/// </summary>
public class PadajKesico : MonoBehaviour
{
	////////////RANDOM PUTANJE
	float BezierTime;
	float ControllX;
	float ControllY;

	float CurveX;
	float CurveY;

	float StartX;
	float StartY;

	float EndX;
	float EndY;

	Vector3 Pocetna;
	float zPozicija;
	float zoffset;

	private bool skace;

	private Transform tTrans;
	Vector3 krajnja_pozicija;
	float normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace = 1.0f; 

	void Start () 
	{	tTrans = transform;
		Pocetna = transform.position;
		// The landing point has x between 1 and 3 and y just above -4, between -3.94 and -3.85.
		krajnja_pozicija = new Vector3 ( Random.Range( 1.0f, 3.0f ) , -4f + Random.Range(0.06f, 0.15f), 0);
		Setuj_Bezijera ();
	}

	void Setuj_Bezijera()
	{
		BezierTime = 0f;
		StartX = tTrans.position.x;
		StartY = tTrans.position.y;
		EndX = krajnja_pozicija.x;
		EndY = krajnja_pozicija.y;
		// The divisor is negative, so the control x lies on the end's side of the start. For
		// example, start 0, end 2 and a divisor of -1.5 give 0 + (-2 / -1.5) = 1.33.
		ControllX = StartX + ( (StartX - EndX) / Random.Range(-1.3f, -1.7f));
		// The control y sits above the start by two thirds of the drop. For example, start 2 and
		// end -4 give 2 + 6 / 1.5 = 6, which makes the object arc up before falling.
		ControllY = StartY + ((StartY - EndY) / (1.5f ));

		//Kod za odredjivanje koeficijenta koji razlicito podesava brzinu tekuceg bar kesica

		if ( tTrans.name ==  "Kesica1(Clone)")
		{
			normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace = 1.4f;
		}
		else if ( tTrans.name ==  "Kesica2(Clone)")
		{
			normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace = 1.5f;
		}
		else if ( tTrans.name ==  "Kesica3(Clone)")
		{
			normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace = 2.0f;
		}
		skace = true;
	}
	void Update () 
	{
		if ( skace == true )
		{
			// BezierTime grows by the speed factor per second, so the flight takes about a second
			// at 1.0 and half a second at 2.0.
			BezierTime += normalizacioni_koeficijent_u_odnosu_na_policu_sa_koje_skace  * Time.deltaTime;

			CurveX = (1 - BezierTime) * (1 - BezierTime) * StartX + 2 * BezierTime * (1 - BezierTime) * ControllX +
				BezierTime * BezierTime * EndX;
			CurveY = (1 - BezierTime) * (1 - BezierTime) * StartY + 2 * BezierTime * (1 - BezierTime) * ControllY +
				BezierTime * BezierTime * EndY;

			tTrans.position = new Vector3( CurveX, CurveY, zPozicija);
			// The flight stops once the object is within 0.15 of the landing point on both axes,
			// or once it drops below y = -4. The && binds tighter than the ||.
			if ( Mathf.Abs(transform.position.x - krajnja_pozicija.x) < 0.15f
			    && Mathf.Abs(transform.position.y - krajnja_pozicija.y) < 0.15f ||  transform.position.y < -4f )
			{
				skace = false;
				transform.position =  krajnja_pozicija;
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
		}
	}
}
