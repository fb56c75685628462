/*
 * On enable, shows only the icon at index ikonica and hides the others. An index outside the array
 * hides them all.
 */
using UnityEngine;

public class PodesiTekstureReward : MonoBehaviour
{
    public Material mat11;
    public GameObject[] ikonice;
    public int ikonica = 0;
    // Use this for initialization
    void OnEnable()
    {
        for (int i = 0; i < ikonice.Length; i++)
        {
            if (i == ikonica)
            {
                ikonice[i].SetActive(true);
            }
            else
            {
                ikonice[i].SetActive(false);
            }
        }
    }
}
