/*
 * Draws a five-step progress bar with a "n / 5" label. The fill amount and the marker on its right
 * follow the progress. A filled loader replaces the active one once the progress reaches five.
 */
using UnityEngine;
using UnityEngine.UI;

public class PodesiBarMultiple : MonoBehaviour
{
    public GameObject loaderAktivan;
    public GameObject loaderIspunjen;
    public Image progressScale;
    public Transform progressDesno;
    public Text numberOfDuplicatesText;
    // Use this for initialization
    void Start()
    {

    }

    public void PodesiProgress(int progress)
    {
        // Five or more counts as full.
        if (progress >= 5)
        {
            loaderIspunjen.SetActive(true);
            loaderAktivan.SetActive(false);
        }
        else
        {

            loaderIspunjen.SetActive(false);
            loaderAktivan.SetActive(true);
        }
        // Only values 1 to 4 move the fill and the marker. For other values these keep their
        // previous state, while the label still shows the value, e.g. "7 / 5". Each step adds 0.25
        // to the fill and moves the marker about 7 units right.
        if (progress == 1)
        {
            progressDesno.localPosition = new Vector3(-24.606f, -3.5f, 0f);
            progressScale.fillAmount = 0f;
        }
        else if (progress == 2)
        {
            progressDesno.localPosition = new Vector3(-17.517f, -3.5f, 0f);
            progressScale.fillAmount = 0.25f;
        }
        else if (progress == 3)
        {
            progressDesno.localPosition = new Vector3(-10.45f, -3.5f, 0f);
            progressScale.fillAmount = 0.5f;
        }
        else if (progress == 4)
        {
            progressScale.fillAmount = 0.75f;
            progressDesno.localPosition = new Vector3(-3.323f, -3.5f, 0f);
        }
        numberOfDuplicatesText.text = progress.ToString() + " / 5";
    }
}
