/*
 * Sets the treperiDugme flag on two button animators from the static nemaStikere flag and the
 * stored NeotvoreniStikeri count. It does this on enable and again whenever ProveriDugmice is
 * called. At most one of the two buttons is flagged at a time.
 */
using UnityEngine;

public class MainPageInterface : MonoBehaviour
{
    /// <summary>
    /// Static, so the value is shared across instances and scenes; while it is false, neither
    /// button is flagged, whatever the count.
    /// </summary>
    public static bool nemaStikere = false;

    public Animator otvoriKesicu;
    public Animator otvoriShop;


    void OnEnable()
    {
        // A missing key counts as 1, so with nemaStikere true and nothing stored, otvoriKesicu is
        // flagged and otvoriShop is not.
        int pp = PlayerPrefs.GetInt("NeotvoreniStikeri", 1);
        if (pp > 0 && nemaStikere)
        {
            Debug.Log("Ima kesice");


            otvoriKesicu.SetBool("treperiDugme", true);
            otvoriShop.SetBool("treperiDugme", false);
        }
        else
        {
            if (nemaStikere)
            {
                Debug.Log("nema kesice");
                otvoriKesicu.SetBool("treperiDugme", false);
                otvoriShop.SetBool("treperiDugme", true);
            }
            else
            {
                otvoriKesicu.SetBool("treperiDugme", false);
                otvoriShop.SetBool("treperiDugme", false);
            }
            
        }

    }

    

    public void ProveriDugmice()
    {
        int pp = PlayerPrefs.GetInt("NeotvoreniStikeri", 1);
        if (pp > 0 && nemaStikere)
        {
            Debug.Log("Ima kesice");


            otvoriKesicu.SetBool("treperiDugme", true);
            otvoriShop.SetBool("treperiDugme", false);
        }
        else
        {
            if(nemaStikere)
            {
            Debug.Log("nema kesice");
            otvoriKesicu.SetBool("treperiDugme", false);
            otvoriShop.SetBool("treperiDugme", true);
            }
            else
            {
                otvoriKesicu.SetBool("treperiDugme", false);
                otvoriShop.SetBool("treperiDugme", false);
            }
        }
    }


}
