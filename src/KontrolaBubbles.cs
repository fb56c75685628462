/*
 * Switches the scene's bubble objects on and off by array index, keeps the shared
 * Konstante.aktivanBubble flag in step with the bedroom set, and plays interface sound 6 on each
 * opening.
 */
using UnityEngine;

/// <summary>
/// Shows at most one bubble at a time: opening any bubble first hides every other one, including
/// the bedroom ones. Konstante.aktivanBubble tells whether a bedroom bubble is shown.
/// </summary>
public class KontrolaBubbles : MonoBehaviour
{
    public GameObject[] bubbles;
    public KontrolaAnimacija animacije;
    public KontrolaZvuka kontrolaZvuka;
    public GameObject LevelUp;
    public GameObject[] bubblesZaSpavacu;
    public void UpaliBubble(int arg)
    {
        // While LevelUp is visible or the music room or daily reward flags are set, nothing is
        // hidden or shown.
        if (LevelUp.activeInHierarchy || Konstante.uSobuZaMuzikuJe ||
            Konstante.aktivanDailyReward) return;

        Debug.Log("UpaliBubble: " + arg);
        UgasiSveBubbles();
        UgasiSveBubblesZaSpavacu();
        animacije.UgasiSlushanje();
        for (int i = 0; i < bubbles.Length; i++)
        {
            bubbles[i].SetActive(false);
        }
        kontrolaZvuka.PustiZvukInterface(6);
        // arg must be a valid index; otherwise this throws after everything is hidden and the
        // sound has played.
        bubbles[arg].SetActive(true); 
    }

    public void UgasiSveBubbles()
    {
        for (int i = 0; i < bubbles.Length; i++)
        {
            bubbles[i].SetActive(false);
        }
    }

    public void UpaliBubbleZaSpavacu(int arg)
    {
        if (LevelUp.activeInHierarchy) return;

        UgasiSveBubbles();
        UgasiSveBubblesZaSpavacu();
        // A null slot leaves everything hidden and aktivanBubble false, but the sound still plays.
        if(bubblesZaSpavacu[arg] != null)
        {
            bubblesZaSpavacu[arg].SetActive(true);
            Konstante.aktivanBubble = true;
        }
        KontrolaZvuka.kontrolaZvuka.PustiZvukInterface(6);
    }

    public void UgasiSveBubblesZaSpavacu()
    {
        for (int i = 0; i < bubblesZaSpavacu.Length; i++)
        {
            if(bubblesZaSpavacu[i] != null)
                bubblesZaSpavacu[i].SetActive(false);
        }
        // Reset even when every slot is null.
        Konstante.aktivanBubble = false;
    }
}
