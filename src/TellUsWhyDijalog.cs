/*
 * A feedback dialog: while enabled it marks a dialog as open and starts with an empty input field.
 * Update turns the back key and taps into closing or sending, and a tap counts only when the press
 * and the release hit the same object. Sending passes the typed text, the saved language and the
 * device model to FirebaseSve, then closes all dialogs.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// "Tell us why" (dialog 36), opened by Rate2Dijalog after four stars or less: the player's text goes to
/// the database through FirebaseSve.PosaljiFeedback with the language and the device; X closes.
/// </summary>
public class TellUsWhyDijalog : MonoBehaviour
{
    public Camera HudCamera;
    string rez2dKamera;

    public KontrolaZvuka kojiZvuk;
    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    public InputField unosTeksta;

    void OnEnable()
    {
        // Other screens' Update, such as the shop and the wheel, ignores input while this is set;
        // OnDisable clears it.
        Konstante.dialogActive = true;
        unosTeksta.text = string.Empty;
    }

    void OnDisable()
    {
        Konstante.dialogActive = false;
    }

    void Update()
    {
        if(Input.GetKeyUp(KeyCode.Escape) && !Konstante.prikazanNativeInterstitial)
        {
            // While Konstante.Chartboost is set, back sends SkloniChartboost to Komunikacija
            // instead of closing the dialog.
            if(Konstante.Chartboost)
            {
                if(GameObject.Find("Komunikacija") != null)
                    GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
            }
            else
            {
                kontrolaProtoka.UgasiSveDijaloge();
            }
        }

        if(Input.GetMouseButtonDown(0))
        {
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
        }
        else if(Input.GetMouseButtonUp(0))
        {
            string tap = RaycastFunct2DCamera(Input.mousePosition);
            if(rez2dKamera == tap)
            {
                KlikNa2DObjekat(tap);
            }
        }
    }

    void KlikNa2DObjekat(string imeObjekta)
    {
        // The sound plays on any matching tap, even when both rays missed and the name is empty.
        kojiZvuk.PustiZvukInterface(0);
        if(imeObjekta == "xDugme")
        {
            kontrolaProtoka.UgasiSveDijaloge();
        }
        else if(imeObjekta == "SendDugme")
        {
            FirebaseSve.firebaseSve.PosaljiFeedback(unosTeksta.text, PlayerPrefs.GetString("jezik", "Engleski"), SystemInfo.deviceModel);
            kontrolaProtoka.UgasiSveDijaloge();
        }
    }

    string RaycastFunct2DCamera(Vector3 tach)
    {
        RaycastHit hit;
        // 30 - 25.29 gives the same 4.71 offset the other dialogs use.
        Ray ray = HudCamera.ScreenPointToRay(tach + (Vector3.forward) * (30.0f - 25.29f));
        if (Physics.Raycast(ray, out hit, 30.0f))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }
}
