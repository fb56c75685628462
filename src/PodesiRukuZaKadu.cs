/*
 * On enable, turns on every tub animation and moves this object to the position paired with the
 * first active tub. On disable, it turns them off again.
 */
using UnityEngine;

public class PodesiRukuZaKadu : MonoBehaviour
{
    public Vector3[] pozicije;
    public GameObject[] kade;
    public GameObject[] kadeAnimacije;

    void OnEnable()
    {
        for (int i = 0; i < kadeAnimacije.Length; i++)
        {
            kadeAnimacije[i].SetActive(true);
        }
        // pozicije and kade are paired by index. With no active tub, the position is kept.
        for (int i = 0; i < pozicije.Length; i++)
        {
            if (kade[i].activeInHierarchy == true)
            {
                this.transform.localPosition = pozicije[i];
                break;
            }
        }
    }
    void OnDisable()
    {
        for (int i = 0; i < kadeAnimacije.Length; i++)
        {
            kadeAnimacije[i].SetActive(false);
        }
    }

}
