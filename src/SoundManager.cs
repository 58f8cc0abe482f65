/*
 * Plays the game's short sounds (achievement, button click, loading tune) on its AudioSource.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;

	public AudioSource _audioSource;
	public AudioClip _achievementClip;
	public AudioClip _buttonClickClip;
	public AudioClip _loadingTuneClip;

	void Awake()
	{
		instance = this;
	}

	public void achievmntSound()
	{
		Play(_achievementClip);
	}

	public void Buttonclick()
	{
		Play(_buttonClickClip);
	}

	public void LoadingTune()
	{
		Play(_loadingTuneClip);
	}

	void Play(AudioClip clip)
	{
		_audioSource.clip = clip;
		_audioSource.Play();
	}
}
