// Stands in for Unity (not Unity itself): sound, physics and GUI parts; a sound writes one line to the console.
using System;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		float level = 1;
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying { get; private set; }

		/// <summary>Kept within 0..1, as Unity does.</summary>
		public float volume { get => level; set => level = Math.Clamp(value, 0f, 1f); }

		public void Play()
		{
			isPlaying = true;
			Sound(clip);
		}

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip) => Sound(clip);

		void Sound(AudioClip played) =>
			Console.WriteLine("♪ " + gameObject.name + " plays " + played?.name + " at volume " + volume.ToString("0.##") + ", pitch " + pitch);
	}

	public class Rigidbody2D : Component
	{
		public float angularVelocity;
	}

	public class Collider2D : Behaviour { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Color color;
	}
}
