using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

/// <summary>
/// Fades the screen out on its own CanvasGroup, then loads the next scene.
/// </summary>
public class FadeManager : MonoBehaviour
{
	private static FadeManager instance;

	public static FadeManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (FadeManager)Object.FindObjectOfType(typeof(FadeManager));
				if (instance == null)
				{
					Debug.LogError("FadeManager Instance Error");
				}
			}
			return instance;
		}
	}

	public void LoadScene(string sceneName, float interval)
	{
		GetComponent<CanvasGroup>().DOFade(1f, interval).OnComplete(() =>
		{
			SceneManager.LoadScene(sceneName);
		});
	}
}
