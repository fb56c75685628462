/*
 * Keeps one FacebookSve instance reachable through the static facebooksve field. It holds
 * references and settings for Facebook features: a publish permission list, UI targets, avatar
 * materials and Resources folder paths for eyes and fur skins.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;

//Ovo je glavna skripta za facebook
public class FacebookSve : MonoBehaviour
{
    public CoinsKontroler kontrolaNovcica;
    public static FacebookSve facebooksve;

    private static readonly List<string> publishPermissions = new List<string>() { "publish_actions" };

    public Transform facebookHolder;
    [HideInInspector]
    public int brojacFBPrijatelja;
    public Transform inviteScrollDugme;
    [HideInInspector]
    public Text mojBrojLevelaFBText;

    public Material eyesMat;
    public Material avatarMatTelo;
    public Material avatarMatGlava;

    public static string mojFBuserID = string.Empty;
    public TextMesh brojLajkovaText;
    public TextMesh brojDislajkovaText;

    public DressCharacter logicDressUp;

    string pathToResourcesEyes = "Avatar/Oci/";
    string pathToResourcesFursTelo = "Avatar/Skinovi/Telo/";
    string pathToResourcesFursGlava = "Avatar/Skinovi/Head/";

    void Awake()
    {
        // The first instance to wake becomes the singleton; any later one destroys its entire
        // GameObject, not just this component.
        if (facebooksve == null)
        {
            facebooksve = this;
        }
        else
        {
            Destroy(gameObject);
        }

    }
}
