/*
 * Tints a button's background on each enable, by whether a saved entry exists for the current
 * level.
 */
using UnityEngine;
using UnityEngine.UI;

public class DugmeSobaZaPregled : MonoBehaviour
{
    public Color aktivnoBoja;
    public Color neaktivnoBoja;
    public Image pozadinaDugmeta;

    void OnEnable()
    {
        SetujBojuDugmetaZaPregled();
    }

    public void SetujBojuDugmetaZaPregled()
    {
        // The key is "Ordinacija" followed by the level number, so each level is checked
        // separately.
        if (!PlayerPrefs.HasKey("Ordinacija" + Konstante.level.ToString()))
        {
            pozadinaDugmeta.color = neaktivnoBoja;
        }
        else
        {
            pozadinaDugmeta.color = aktivnoBoja;
        }
    }
}
