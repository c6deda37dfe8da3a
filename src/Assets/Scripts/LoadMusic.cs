/*
 * Loads every ogg or wav file in one folder (Assets/ in the editor, the working directory
 * otherwise) into a static clip list, one file at a time, when the object starts. Pressing Space
 * plays a random clip and sets Starter, after which Update plays another whenever the source falls
 * silent. Each played clip is removed from the list, so none repeats and playback stops once the
 * list is empty.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class LoadMusic : MonoBehaviour
{
	[NonSerialized]
	public static FileInfo[] files;
	[NonSerialized]
	public static string path = "./";
	[NonSerialized]
	public static string[] fileTypes = new string[] { "ogg", "wav" };

	[NonSerialized]
	public static AudioSource audioSource;

	[NonSerialized]
	public static List<AudioClip> audioClips = new List<AudioClip>();

	public int Count;

	public Text SongTextObject;

	public int SongNumber;

	public bool NoMusic;

    public bool Starter;

	public IEnumerator Start()
	{
		if (Application.isEditor)
			path = "Assets/";

		audioSource = GetComponent<AudioSource>();

		if (audioSource == null)
		{
			audioSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        }
		yield return StartCoroutine(GetFilesInDirectory());
	}

	public virtual void playRandomMusic()
	{
		if (audioClips.Count == 0)
			return;
		SongNumber = UnityEngine.Random.Range(0, audioClips.Count);
		audioSource.clip = audioClips[SongNumber];
		audioSource.Play();
		SongTextObject.text = audioSource.clip.name;
		// Drops a four-character extension from the shown title, e.g. "song.ogg" becomes "song".
		SongTextObject.text = SongTextObject.text.Substring(0, SongTextObject.text.Length - 4);
		audioClips.Remove(audioClips[SongNumber]);
	}
	
	public virtual void Timer()
	{
	}
	
	public virtual void Update()
	{
		if (Starter && !audioSource.GetComponent<AudioSource>().isPlaying)
			playRandomMusic();
		
		if (Input.GetKeyUp(KeyCode.Space))
		{
			playRandomMusic();
			Starter = true;

		}
	}

	public virtual IEnumerator GetFilesInDirectory()
	{
		DirectoryInfo info = new DirectoryInfo(path);

		files = info.GetFiles();

		for (int i = 0; i < files.Length; i++)
		{
			string extension = Path.GetExtension(files[i].FullName);
			if (ValidType(extension))
				yield return StartCoroutine(LoadFile(files[i].FullName));
		}
	}

	public virtual bool ValidType(string extension)
	{
		for (int i = 0; i < fileTypes.Length; i++)
		{
			// Substring match that is case-sensitive: ".ogg" contains "ogg", but ".OGG" does not
			// match.
			if (extension.IndexOf(fileTypes[i]) > -1)
				return true;
		}

		return false;
	}

	public IEnumerator LoadFile(string path)
	{
		WWW www = new WWW("file://" + path);
		AudioClip clip = www.audioClip;
		// Checks once per frame until the clip's data can be played.
		while (clip.isReadyToPlay == false)
			yield return null;
		clip = www.GetAudioClip(false);
		string[] parts = path.Split(new char[] { '\\', '/' });
		// Keeps only the text after the last slash or backslash, e.g. "dir\music/a.wav" gives
		// "a.wav".
		clip.name = parts[parts.Length - 1];
		audioClips.Add(clip);
		Count++;
	}
	
	public virtual void Main()
	{
	}
}
