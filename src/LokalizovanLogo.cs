/*
 * On each enable, shows a per-language logo for four listed jezik values and the "Engleski" logo
 * for every other value.
 */
using UnityEngine;

public class LokalizovanLogo : MonoBehaviour {
	

    void OnEnable()
    {
        string jezik = PlayerPrefs.GetString("jezik", "Engleski");
        if (jezik != "Indonezanski" && jezik != "Kineski" && jezik != "Portugalski" && jezik != "Ruski")
            transform.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("zLogoi/Engleski");
        else
            transform.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("zLogoi/"+jezik);
    }

}
