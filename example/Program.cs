// Does Unity's part: makes the objects, starts them, runs frames.
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static LoadMusic StartMusic()
	{
		GameObject player = new GameObject();
		LoadMusic music = (LoadMusic)player.AddComponent(typeof(LoadMusic));
		music.SongTextObject = (Text)player.AddComponent(typeof(Text));
		// The stub's StartCoroutine runs Start to its end before returning, so the songs are
		// loaded and Count is ready when this returns.
		music.StartCoroutine(music.Start());
		return music;
	}

	public static AudioSource StartMicrophone()
	{
		GameObject microphone = new GameObject();
		AudioSource source = (AudioSource)microphone.AddComponent(typeof(AudioSource));
		((MicrophoneInput)microphone.AddComponent(typeof(MicrophoneInput))).Start();
		return source;
	}

	public static void Main()
	{
		LoadMusic music = StartMusic();
		Console.WriteLine("Songs: " + music.Count);
		StartMicrophone();
		string shown = null;
		while (true)
		{
			// ReadKey runs only when a key is waiting, so the frame loop never blocks; no key
			// gives 0.
			ConsoleKey key = Console.KeyAvailable ? Console.ReadKey(true).Key : 0;
			if (key == ConsoleKey.Escape)
				return;
			// This is reset every frame, so one Space press counts as a key release for a single
			// Update only.
			Input.keyUp = key == ConsoleKey.Spacebar ? KeyCode.Space : KeyCode.None;
			music.Update();
			if (music.SongTextObject.text != shown)
				Console.WriteLine(shown = music.SongTextObject.text);
			Thread.Sleep(20);
		}
	}
}
