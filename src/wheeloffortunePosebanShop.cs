/// <summary>
/// The wheel of fortune of the special shop (also on an object "13.TocakSreceEkran"): the same wheel,
/// with the special shop's flow controller ("KontrolaZaShopProtoka") in kontrolaProtoka.
/// </summary>
public class wheeloffortunePosebanShop : tocakSrece
{
}
