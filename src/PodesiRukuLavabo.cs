/*
 * On enable, turns on every sink animation and moves this object to the position paired with the
 * first active sink. On disable, it turns those animations off again.
 */
using UnityEngine;

public class PodesiRukuLavabo : MonoBehaviour
{
    public Vector3[] pozicije;
    public GameObject[] lavaboi;
    public GameObject[] lavaboiAnimacije;

    void OnEnable()
    {
        for (int i = 0; i < lavaboiAnimacije.Length; i++)
        {
            lavaboiAnimacije[i].SetActive(true);
        }
        // pozicije and lavaboi are paired by index. If no sink is active, the position stays
        // unchanged.
        for (int i = 0; i < pozicije.Length; i++)
        {
            if (lavaboi[i].activeInHierarchy == true)
            {
                this.transform.localPosition = pozicije[i];
                break;
            }
        }
    }
    void OnDisable()
    {
        for (int i = 0; i < lavaboiAnimacije.Length; i++)
        {

            if (lavaboiAnimacije[i] != null)
                lavaboiAnimacije[i].SetActive(false);
        }
    }

}
