using System;
using UnityEngine;

[Serializable]
public class MicrophoneInput : MonoBehaviour
{
	public MicrophoneInput()
	{
	}

	public virtual void Start()
	{
		AudioSource y = (AudioSource)GetComponent(typeof(AudioSource));
		y.clip = Microphone.Start(null, true, 1, 22050);
		y.loop = true;
		while (Microphone.IsRecording(null) && Microphone.GetPosition(null) <= 0)
		{
			y.Play();
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
