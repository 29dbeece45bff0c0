/*
 * Adds its own AudioSource when it wakes and plays clips looked up by name. TurnOff and TurnOn
 * pause and resume all audio through the global AudioListener.pause.
 */
using System;
using UnityEngine;

public class SoundLibManager : ManagerInstance<SoundLibManager>
{
	public AudioClip[] clips;

	private AudioSource _source;

	protected override void Awake()
	{
		base.Awake();
		_source = gameObject.AddComponent<AudioSource>();
	}

	public void TurnOff()
	{
		AudioListener.pause = true;
	}

	public void TurnOn()
	{
		AudioListener.pause = false;
	}

	public void Play(string clipName)
	{
		_source.clip = Array.Find(clips, clip => clip.name == clipName);
		_source.Play();
	}
}
