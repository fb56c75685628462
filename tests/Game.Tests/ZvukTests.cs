using UnityEngine;
using Xunit;

public class ZvukTests : Osnova
{
	static KontrolaZvuka Zvuci(int broj)
	{
		GameObject g = new GameObject("KontrolaZvuka");
		KontrolaZvuka kz = g.AddComponent<KontrolaZvuka>();
		kz.sviZvuci = new KontrolaZvuka.Zvuci[broj];
		for (int i = 0; i < broj; i++)
		{
			AudioSource a = new GameObject("zvuk" + i).AddComponent<AudioSource>();
			a.clip = AudioClip.Create("zvuk" + i, 44100 * 3, 1, 44100, false);
			kz.sviZvuci[i] = new KontrolaZvuka.Zvuci { clip = a };
		}
		return kz;
	}

	[Fact]
	public void ZvukSePustaIZaustavlja()
	{
		KontrolaZvuka kz = Zvuci(2);
		kz.PustiZvuk(0);
		Assert.True(kz.sviZvuci[0].clip.isPlaying);
		kz.ZaustaviJedanZvuk(0);
		Assert.False(kz.sviZvuci[0].clip.isPlaying);
	}
}
