using UnityEngine;

/// <summary>
/// Saves the hint step the player has reached under HintCt at once, so GameManager.Start can hand
/// it back after a restart.
/// </summary>
public class HintManager : MonoBehaviour
{
	public void setHintCt(int ct)
	{
		PlayerPrefs.SetInt("HintCt", ct);
		PlayerPrefs.Save();
	}
}
