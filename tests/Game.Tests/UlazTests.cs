using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class UlazTests : Osnova
{
	[Fact]
	public void PrviPutIdeNaIntroPosleNaGlavnuScenu()
	{
		Engine.StartScene(0);
		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 13));
		Assert.True(PlayerPrefs.HasKey("OdgledaoIntroIGodine"));
		Assert.Equal(13, MedjuScenaLoader.sceneForLoadMedjuscena);

		Engine.StartScene(0);
		Assert.True(Cekaj(() => SceneManager.GetActiveScene().buildIndex == 2));
		Assert.Equal(2, MedjuScenaLoader.sceneForLoadMedjuscena);
	}
}
