/// <summary>
/// What an unlockable element is, by room or wardrobe category. The first six are the wardrobe
/// categories of DressCharacter in their index order (the icons of ItemsControllScript follow
/// it); then the decor of the living room, kitchen, bathroom and bedroom, the colouring books,
/// the game stones and the food.
/// </summary>
public enum TypeOfDressElement
{
	Oci, Krzna, Kostimi, Outfits, Naocare, KapeKose,
	KanvasiDnevna, KonzoleDnevna, PodoviDnevna, TepisiDnevna, ZidoviDnevna,
	KuhinjskiElementi, Frizideri, ProzoriKuhinja, Stoljnjaci, ZidoviKuhinja,
	Lavaboi, Kade, PodoviKupatilo, TepisiKupatilo, ZidoviKupatilo,
	Lampe, Kreveti, ZidoviSpavaca, Posteljine, SlikeSpavaca,
	ColoringBooks, GameStones, Hrana
}
