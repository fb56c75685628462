/*
 * Plays, stops and fades Unity AudioSources kept in the inspector array sviZvuci, addressed by
 * index, and exposes the component through the static kontrolaZvuka. Playing an entry can first
 * stop all other entries or one chosen entry. Delayed playback and fade-out run as coroutines
 * whose handles are kept in fields, so only the latest of each can be cancelled.
 * zadnjiZvukZaFadeOut ties the running fade to its sound, so PustiLoop and FadeOutZvuk can undo
 * it.
 */
using System.Collections;
using UnityEngine;

public class KontrolaZvuka : MonoBehaviour
{    
    [System.Serializable]
    public class Zvuci{
        
        public string ime_animacije;
        public AudioSource clip;
        /// <summary>
        /// When true, this wins over zaustaviJedanZvuk, which is then not looked at.
        /// </summary>
        public bool zaustaviOstaleZvuke;

        public bool zaustaviJedanZvuk;
        public int kojiZvukZaustaviti;
        public bool zvukZaAnimaciju;
    }

    public Zvuci[] sviZvuci;
    public static KontrolaZvuka kontrolaZvuka;
    public bool preskociInicijalizaciju;
    Coroutine korutinaSaKasnjenjem, korutinaFadeOut;
    /// <summary>
    /// -1 means no fade has been started yet, so no index matches it.
    /// </summary>
    int zadnjiZvukZaFadeOut = -1;

    public void OdMutirajZvuk(int zvuk){
    }
    public void MutirajZvuk(int zvuk){
    }

    public void InicijalizujZvuke(){
        kontrolaZvuka = this;
    }

    void Awake () {
        // With preskociInicijalizaciju set, the static reference is assigned only by an explicit
        // InicijalizujZvuke call.
        if(!preskociInicijalizaciju)
            kontrolaZvuka = this;
    }
    
    public void PustiZvukInterface(int zvuk){
        // Same as PustiZvuk, except that a null entry is ignored instead of being dereferenced.
        if(sviZvuci[zvuk] == null)
            return;

        if(sviZvuci[zvuk].zaustaviOstaleZvuke){
            ZaustaviSveZvuke();
        } else {
            if(sviZvuci[zvuk].zaustaviJedanZvuk){
                ZaustaviJedanZvuk(sviZvuci[zvuk].kojiZvukZaustaviti);
            }
        }

        if(sviZvuci[zvuk].clip != null)
            sviZvuci[zvuk].clip.Play();
    }

    public void PustiZvuk(int zvuk){
        if(sviZvuci[zvuk].zaustaviOstaleZvuke){
            ZaustaviSveZvuke();
        } else {
            if(sviZvuci[zvuk].zaustaviJedanZvuk){
                ZaustaviJedanZvuk(sviZvuci[zvuk].kojiZvukZaustaviti);
            }
        }

        if(sviZvuci[zvuk].clip != null)
            sviZvuci[zvuk].clip.Play();
    }

    public void PustiLoop(int zvuk){
        // If this sound was the last one faded, its fade is cancelled and full volume restored,
        // because a stopped fade leaves the volume where it was.
        if(zvuk == zadnjiZvukZaFadeOut){
            if(korutinaFadeOut != null)
                StopCoroutine(korutinaFadeOut);
            sviZvuci[zvuk].clip.volume = 1;
        }

        // A source that is already playing is left alone, so repeated calls do not restart the
        // loop.
        if(!sviZvuci[zvuk].clip.isPlaying)
            sviZvuci[zvuk].clip.Play();
    }

    public void ZaustaviJedanZvuk(int zvuk){
        if(sviZvuci[zvuk].clip != null)
            sviZvuci[zvuk].clip.Stop();
        else
            Debug.Log("!!!!!!!!!!!!! Nije dodat zvuk:  " + zvuk);
    }

    public void ZaustaviSveZvuke(){
        for (int i = 0; i < sviZvuci.Length; i++){
            // Index 140 is skipped, so that entry is never stopped by this method.
            if(i == 140)
                continue;
            if(sviZvuci[i].clip != null)
                sviZvuci[i].clip.Stop();
        }
    }

    public void StopirajKorutinu(){
        if(korutinaSaKasnjenjem != null)
            StopCoroutine(korutinaSaKasnjenjem);
    }

    public void PustiZvukSaKasnjenjemFunkcija(int zvuk, float kasnjenje){
        // Only the latest delayed sound is kept in korutinaSaKasnjenjem, so StopirajKorutinu can
        // cancel only that one.
        korutinaSaKasnjenjem = StartCoroutine(PustiZvukSaKasnjenjem(zvuk, kasnjenje));     
    }

    IEnumerator PustiZvukSaKasnjenjem(int zvuk, float kasnjenje){
        yield return new WaitForSeconds(kasnjenje);
        PustiZvuk(zvuk);
    }

    public void FadeOutZvuk(int zvuk){
        if(sviZvuci[zvuk].clip == null)
            return;
        
        // A fade of the same sound still running is cancelled and its volume put back first, as
        // PustiLoop does, so the new fade starts from and restores the full volume.
        if(zvuk == zadnjiZvukZaFadeOut && korutinaFadeOut != null){
            StopCoroutine(korutinaFadeOut);
            sviZvuci[zvuk].clip.volume = 1;
        }
        zadnjiZvukZaFadeOut = zvuk;
        // The fade lasts a third of the clip's length, for example 2 s for a 6 s clip.
        korutinaFadeOut = StartCoroutine(FadeOut(sviZvuci[zvuk].clip, sviZvuci[zvuk].clip.clip.length / 3f, false));
    }

    public static IEnumerator FadeOut(AudioSource audioSource, float FadeTime, bool loop)
    {
        float startVolume = audioSource.volume;

        // Each frame removes startVolume * deltaTime / FadeTime, so the volume reaches zero after
        // about FadeTime seconds. From 1 over 2 s at 0.02 s frames, that is 0.01 per frame for 100
        // frames. A start volume of 0 skips the loop.
        while(audioSource.volume > 0){
            audioSource.volume -= startVolume * Time.deltaTime / FadeTime;
            yield return null;
        }
        if(!loop)
            audioSource.Stop();
        // The pre-fade volume is put back after stopping, so the next Play is heard at that level.
        audioSource.volume = startVolume;   
    }

    public void ZaustaviZvukeZaAnimacije(){
    }
}
