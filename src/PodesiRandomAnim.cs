using UnityEngine;
using System.Collections;

public class PodesiRandomAnim : MonoBehaviour
{
    public AudioSource[] zvuciAnim;
    /// <summary>
    /// Holds one delay per animation index, in seconds; its length must match Random.Range(0, 4),
    /// which gives 0 to 3.
    /// </summary>
    float[] cekanja = { 0.2f,  0.2f, 0.1f, 0.2f };
    // Use this for initialization
    //Ovde se definise animacija u paintboxu, ukoliko zelite drugacije zvukove, dopunite ovaj skript i degovarajucu sliku u Customize Photos
    void OnEnable()
    {
        int rand = Random.Range(0, 4);
        GetComponent<Animator>().SetInteger("brojkaAnimacija", rand);
        // The sound with the same index as the animation plays after that animation's delay, so
        // zvuciAnim needs at least 4 entries.
        StartCoroutine(PustiZvukAnim(rand, cekanja[rand]));
    }

    IEnumerator PustiZvukAnim(int anim, float cekanje)
    {
        yield return new WaitForSeconds(cekanje);
        zvuciAnim[anim].Play();
    }
}
