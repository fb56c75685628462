/// <summary>
/// The rooms' HUD sets by room number, switched together with their 3D sets in the same way.
/// </summary>
public class KontrolaEkranaHUD : KontrolaEkrana3D
{
}
