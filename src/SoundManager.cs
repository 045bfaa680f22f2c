/*
 * Plays every sound effect through one shared AudioSource and the background music through a
 * second one, with both volumes driven by sliders and saved in PlayerPrefs. Other code reaches it
 * through Instance, which finds the scene object on first use. Each Play method swaps the clip on
 * audioSource and restarts it, so a new effect cuts off the one playing. PlayFusen lowers the
 * effects volume until backVolume restores the slider level.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
	public Slider slider;

	public Slider BgmSlider;

	/// <summary>
	/// Last slider value applied to a source; Update compares against it to detect slider movement.
	/// </summary>
	private float level;

	private float bgmlevel;

	private static SoundManager instance;

	public AudioSource audioSource;

	public AudioSource bgmSource;

	public AudioClip decisionAudio;

	public AudioClip getItemAudio;

	public AudioClip donotOpenDoorAudio;

	public AudioClip coverOpenAudio;

	public AudioClip knobAudio;

	public AudioClip putCupAudio;

	public AudioClip pushButtonAudio;

	public AudioClip openDoorAudio;

	public AudioClip moveAudio;

	public AudioClip switchOn;

	public AudioClip KeyOpen;

	public AudioClip DoNotOpen;

	public AudioClip Locker;

	public AudioClip CoinInsert;

	public AudioClip PutCrayon;

	public AudioClip Fusen;

	public AudioClip KeyOpen01;

	public AudioClip MatchFire;

	public AudioClip Spray;

	public AudioClip KugiNuki;

	public AudioClip Jaguchi;

	public AudioClip OyuSosogu;

	public AudioClip WindowKnock;

	public AudioClip Hammer;

	public AudioClip TeaSosogu;

	private float volumeBeforeFusen;

	/// <summary>
	/// Looks up the scene object only while the cached reference is null, and returns null after
	/// logging an error if none exists.
	/// </summary>
	public static SoundManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (SoundManager)Object.FindObjectOfType(typeof(SoundManager));
				if (instance == null)
				{
					Debug.LogError("SoundManager Instance Error");
				}
			}
			return instance;
		}
	}

	/// <summary>
	/// Both volumes default to 0.5 when nothing is saved. Each slider, its cached level and its
	/// source start equal, so Update sees no change on the first frame.
	/// </summary>
	private void Start()
	{
		slider.value = PlayerPrefs.GetFloat("SEVol", 0.5f);
		level = slider.value;
		audioSource.volume = slider.value;
		BgmSlider.value = PlayerPrefs.GetFloat("BGMVol", 0.5f);
		bgmlevel = BgmSlider.value;
		bgmSource.volume = BgmSlider.value;
	}

	/// <summary>
	/// A slider is applied and saved only on frames where it moved, so a volume set in code, as
	/// PlayFusen does, stays until the slider changes.
	/// </summary>
	private void Update()
	{
		if (slider.value != level)
		{
			level = slider.value;
			audioSource.volume = slider.value;
			PlayerPrefs.SetFloat("SEVol", audioSource.volume);
		}
		if (BgmSlider.value != bgmlevel)
		{
			bgmlevel = BgmSlider.value;
			bgmSource.volume = BgmSlider.value;
			PlayerPrefs.SetFloat("BGMVol", bgmSource.volume);
		}
	}

	public void PlayTeaSosogu()
	{
		audioSource.clip = TeaSosogu;
		audioSource.Play();
	}

	public void PlayHammer()
	{
		audioSource.clip = Hammer;
		audioSource.Play();
	}

	public void PlayWindowKnock()
	{
		audioSource.clip = WindowKnock;
		audioSource.Play();
	}

	/// <summary>
	/// Stops the shared source whatever clip it holds, not only OyuSosogu.
	/// </summary>
	public void StopOyuSosogu()
	{
		audioSource.Stop();
	}

	public void PlayOyuSosogu()
	{
		audioSource.clip = OyuSosogu;
		audioSource.Play();
	}

	public void PlayJaguchi()
	{
		audioSource.clip = Jaguchi;
		audioSource.Play();
	}

	public void PlayKugiNuki()
	{
		audioSource.clip = KugiNuki;
		audioSource.Play();
	}

	public void PlaySpray()
	{
		audioSource.clip = Spray;
		audioSource.Play();
	}

	public void PlayMatch()
	{
		audioSource.clip = MatchFire;
		audioSource.Play();
	}

	public void PlayKeyOpen01()
	{
		audioSource.clip = KeyOpen01;
		audioSource.Play();
	}

	/// <summary>
	/// Plays at 40% of the current volume, but never below 0.1: 0.5 gives 0.2, and 0.2 gives 0.08,
	/// raised to 0.1. The old level is kept in volumeBeforeFusen. The lower volume stays for every later clip
	/// until backVolume is called, because Update only reapplies a slider that has moved.
	/// </summary>
	public void PlayFusen()
	{
		volumeBeforeFusen = audioSource.volume;
		audioSource.clip = Fusen;
		float fusenVolume = audioSource.volume * 0.4f;
		if (fusenVolume < 0.1f)
		{
			fusenVolume = 0.1f;
		}
		audioSource.volume = fusenVolume;
		audioSource.Play();
	}

	/// <summary>
	/// Puts back the effects slider's level, however often PlayFusen ran or the slider moved since.
	/// </summary>
	public void backVolume()
	{
		audioSource.volume = level;
	}

	public void PlayPutCrayon()
	{
		audioSource.clip = PutCrayon;
		audioSource.Play();
	}

	public void PlayCoinInsert()
	{
		audioSource.clip = CoinInsert;
		audioSource.Play();
	}

	public void PlayLocker()
	{
		audioSource.clip = Locker;
		audioSource.Play();
	}

	public void PlayDoNotOpen()
	{
		audioSource.clip = DoNotOpen;
		audioSource.Play();
	}

	public void PlayKeyOpen()
	{
		audioSource.clip = KeyOpen;
		audioSource.Play();
	}

	public void PlaySwitchOn()
	{
		audioSource.clip = switchOn;
		audioSource.Play();
	}

	public void PlaymoveAudio()
	{
		audioSource.clip = moveAudio;
		audioSource.Play();
	}

	public void PlayDecisionAudio()
	{
		audioSource.clip = decisionAudio;
		audioSource.Play();
	}

	public void PlayGetItemAudio()
	{
		audioSource.clip = getItemAudio;
		audioSource.Play();
	}

	public void PlayDoNotOpenAudio()
	{
		audioSource.clip = donotOpenDoorAudio;
		audioSource.Play();
	}

	public void PlayKnobAudio()
	{
		audioSource.clip = knobAudio;
		audioSource.Play();
	}

	public void PlayCoverOpenAudio()
	{
		audioSource.clip = coverOpenAudio;
		audioSource.Play();
	}

	public void PlayPutCupAudio()
	{
		audioSource.clip = putCupAudio;
		audioSource.Play();
	}

	public void PlayPushButtonAudio()
	{
		audioSource.clip = pushButtonAudio;
		audioSource.Play();
	}

	public void PlayOpenDoorAudio()
	{
		audioSource.clip = openDoorAudio;
		audioSource.Play();
	}
}
