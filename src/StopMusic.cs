/*
 * Each click flips the mute flag of BackgroundAudio's AudioSource. MusicPlaying starts true, so
 * the first click mutes.
 */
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
	
	public virtual void OnClick ()
	{
		if (!MusicPlaying)
		{
			BackgroundAudio.audio.mute = false;
			MusicPlaying = true;
		}
		else
		{
			BackgroundAudio.audio.mute = true;
			MusicPlaying = false;
		}
	}
}
