using UnityEngine;

/// <summary>
/// The mini games' leaderboards on Google Play, reached through the phone. Boards by number:
/// 0 Connect, 1 Draw Lines, 2 Watch Out, 3 Majmuni, 4 Tap The Color (as Komunikacija publishes them).
/// </summary>
public class GPlaySkripta : MonoBehaviour
{
	public void PublishScore(int tabla, int rezultat)
	{
		// The phone maps the board number to its leaderboard.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("PublishScore", tabla, rezultat);
			}
		}
	}

	public void ShowLeaderBoard(int tabla)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowLeaderBoard", tabla);
			}
		}
	}
}
