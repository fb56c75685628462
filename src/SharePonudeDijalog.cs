/// <summary>
/// The share offers dialog (dialog 2, object "2.SharePonude"); an invite pays as a share does.
/// </summary>
public class SharePonudeDijalog : SharePonude
{
	public void UspesanGoogleInvite()
	{
		DajNagradu();
	}
}
