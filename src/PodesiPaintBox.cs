/*
 * Sets up one picture tile. PodesiSliku shows a price or a required level while the picture is
 * locked, and hides those overlays once it is unlocked. PodesiGlavnuSliku picks the thumbnail for
 * picture j: a saved PNG if one exists, otherwise the bundled image. Setting library always uses
 * the bundled image.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class PodesiPaintBox : MonoBehaviour
{
    public GameObject pozadinaObjekat;
    public GameObject cenaObjekat;
    public Text cenaText;
    public Text levelText;
    public GameObject levelObjekat;
    public RawImage glavnaSlika;
    /// <summary>
    /// Holds the texture read from disk, so that the next PodesiGlavnuSliku call can destroy it.
    /// </summary>
    Texture2D ucitanaSlika;

    public void PodesiSliku(bool level, int cena, bool unlocked, string levelstr)
    {
        if (unlocked)
        {
            cenaObjekat.SetActive(false);
            levelObjekat.SetActive(false);
            pozadinaObjekat.SetActive(false);
        }
        else
        {
            // While locked, level chooses the overlay: the level label when true, the price when
            // false.
            cenaObjekat.SetActive(!level);
            levelObjekat.SetActive(level);
            cenaText.text = cena.ToString();
            levelText.text = levelstr;
        }
    }
    public void PodesiGlavnuSliku(bool library, int j)
    {
        // The texture read from a file by the previous call is destroyed, as it is replaced.
        if (ucitanaSlika != null) Destroy(ucitanaSlika);
        if (!library)
        {
            Texture2D tex = new Texture2D(512, 512, TextureFormat.ETC_RGB4, false);
            byte[] fileData;

            ////Ucitaj iz foldera
            string filePath = Application.persistentDataPath + "/ProgressSticker/" + "Photo" + j.ToString() + ".png";
            if (File.Exists(filePath))
            {
                fileData = File.ReadAllBytes(filePath);
                // LoadImage takes its size from the PNG, so the 512x512 setup only matters until
                // this call.
                tex.LoadImage(fileData);
                glavnaSlika.texture = ucitanaSlika = tex;
            }
            else
            {
                // The unused texture is destroyed because no reference to it is kept.
                Destroy(tex);
                glavnaSlika.texture = Resources.Load("ResourcesColoring/SmallImages/" + j.ToString()) as Texture2D;
            }
        }
        else
        {
            glavnaSlika.texture = Resources.Load("ResourcesColoring/SmallImages/" + j.ToString()) as Texture2D;
        }
    }
}
