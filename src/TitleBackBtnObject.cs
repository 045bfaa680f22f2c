/*
 * Button handlers that play the decision sound and unload unused assets. They then return to
 * TitleScene, open an external page on Android or iPhone, or set the BonusGame PlayerPrefs flag to
 * 1 before loading GameScene.
 */
using UnityEngine;

public class TitleBackBtnObject : MonoBehaviour
{
	private void Start()
	{
	}

	public void pushTitleBackBtn()
	{
		SoundManager.Instance.PlayDecisionAudio();
		Resources.UnloadUnusedAssets();
		FadeManager.Instance.LoadScene("TitleScene", 1.6f);
	}

	public void goOtherApp()
	{
		SoundManager.Instance.PlayDecisionAudio();
		Resources.UnloadUnusedAssets();
		if (Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL("http://apps.example/?page_id=1775");
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.OpenURL("http://apps.example/?page_id=1775");
		}
	}

	public void goBonusBtn()
	{
		SoundManager.Instance.PlayDecisionAudio();
		Resources.UnloadUnusedAssets();
		PlayerPrefs.SetInt("BonusGame", 1);
		FadeManager.Instance.LoadScene("GameScene", 0.5f);
	}
}
