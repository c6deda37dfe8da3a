/*
 * Records the default microphone into a looping one-second 22050 Hz clip and plays it through this
 * object's AudioSource.
 */
using System;
using UnityEngine;

[Serializable]
public class MicrophoneInput : MonoBehaviour
{
	public virtual void Start()
	{
		AudioSource audioSource = (AudioSource)GetComponent(typeof(AudioSource));
		audioSource.clip = Microphone.Start(null, true, 1, 22050);
		audioSource.loop = true;
		while (Microphone.IsRecording(null) && Microphone.GetPosition(null) <= 0)
		{
			audioSource.Play();
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
