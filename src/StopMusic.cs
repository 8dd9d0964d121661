using System;
using UnityEngine;

[Serializable]
public class StopMusic : MonoBehaviour
{
	public GameObject BackgroundAudio;
	public bool MusicPlaying;
	
	public StopMusic ()
	{
		MusicPlaying = true;
	}
	
	/// <summary>
	/// MusicPlaying tracks the mute state, and each click toggles both the flag and the mute
	/// together.
	/// </summary>
	public virtual void OnClick ()
	{
		bool playingState = true;
		bool playing = MusicPlaying;
		if (!playing)
		{
			BackgroundAudio.audio.mute = false;
			MusicPlaying = true;
		}
		else if (playing == playingState)
		{
			BackgroundAudio.audio.mute = true;
			MusicPlaying = false;
		}
	}
}
