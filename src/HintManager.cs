using UnityEngine;

/// <summary>
/// Keeps the hint step the player has reached. Every step is saved under HintCt at once, so
/// GameManager.Start can hand it back after a restart.
/// </summary>
public class HintManager : MonoBehaviour
{
	private int hintCt;

	public void setHintCt(int ct)
	{
		hintCt = ct;
		PlayerPrefs.SetInt("HintCt", hintCt);
		PlayerPrefs.Save();
	}
}
