/// <summary>
/// The share offers dialog of the special shop (also on an object "2.SharePonude"), whose flow
/// controller is the object "KontrolaZaShopProtoka". It does not derive from SharePonudeDijalog, so
/// Komunikacija, which asks for both, pays a share once.
/// </summary>
public class SharePonudeDijalogPosebanShop : SharePonude
{
}
