/*
 * Drives LoadMusic and MicrophoneInput through Program's setup on the UnityEngine stub, using
 * Input.keyUp for key presses and real sleeps for time.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class ScriptTests
{
	[Fact]
	public void LoadsSongsAndPlaysEachOnceInTurn()
	{
		LoadMusic.path = Directory.CreateTempSubdirectory().FullName;
		byte[] wav = new byte[94];
		// The stub WWW makes each file a (94 − 44) / 1000 = 0.05 second clip, which ends well
		// inside the 100 ms sleep below.
		BitConverter.GetBytes(1000).CopyTo(wav, 28);
		foreach (string name in new[] { "a.wav", "b.wav", "c.txt" })
			File.WriteAllBytes(Path.Combine(LoadMusic.path, name), wav);
		LoadMusic music = Program.StartMusic();
		Assert.Equal(2, music.Count);

		Input.keyUp = KeyCode.Space;
		music.Update();
		Input.keyUp = KeyCode.None;
		string first = music.SongTextObject.text;
		music.Update();
		Assert.Equal(first, music.SongTextObject.text);
		Thread.Sleep(100);
		music.Update();
		Assert.Equal(first == "a" ? "b" : "a", music.SongTextObject.text);
		Assert.Empty(LoadMusic.audioClips);
	}

	[Fact]
	public void MicrophonePlaysBackLooping()
	{
		AudioSource source = Program.StartMicrophone();
		Assert.True(source.loop && source.isPlaying);
		Microphone.devices = [];
		// Fails rather than hanging if starting with no device never returns.
		Assert.True(Task.Run(Program.StartMicrophone).Wait(5000));
	}
}
