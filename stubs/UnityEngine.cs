// A plain stand-in for Unity: the members the scripts call; no sound is made or recorded.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Space }

	public static class Input
	{
		public static KeyCode keyUp;
		/// <summary>
		/// In this stub a release is reported only for the key last written to keyUp, unlike Unity,
		/// which reads the real keyboard.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) => key == keyUp;
	}

	public static class Application { public static bool isEditor; }

	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

	public class GameObject
	{
		internal List<Component> components = new();

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Component GetComponent(Type type) => gameObject.components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// In this stub the whole routine runs at once and what it yields is ignored, unlike Unity,
		/// which resumes it across frames.
		/// </summary>
		public object StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) { }
			return null;
		}
	}

	public class AudioClip
	{
		public string name;
		public float length;
		public bool isReadyToPlay = true;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		DateTime? started;
		public void Play() => started = DateTime.Now;
		public bool isPlaying => started != null && (loop || (DateTime.Now - started.Value).TotalSeconds < clip.length);
	}

	public class WWW
	{
		public AudioClip audioClip = new AudioClip();

		public WWW(string url)
		{
			string file = new Uri(url).LocalPath;
			if (file.EndsWith("ogg"))
				using (NVorbis.VorbisReader reader = new NVorbis.VorbisReader(file))
					audioClip.length = (float)reader.TotalTime.TotalSeconds;
			else
			{
				byte[] wav = System.IO.File.ReadAllBytes(file);
				audioClip.length = (wav.Length - 44f) / BitConverter.ToInt32(wav, 28);
			}
		}

		public AudioClip GetAudioClip(bool threeD) => audioClip;
	}

	public static class Microphone
	{
		static int position;
		public static string[] devices = { "Microphone" };
		public static AudioClip Start(string device, bool loop, int lengthSec, int frequency)
		{
			position = 0;
			return new AudioClip();
		}

		public static bool IsRecording(string device) => devices.Length > 0;
		public static int GetPosition(string device) => IsRecording(device) ? position++ : 0;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}
