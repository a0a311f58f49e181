// Stands in for Unity (not Unity itself): values, time, screen, input, application and attributes that the scripts use.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		/// <summary>
		/// Prints RGB without alpha, where Unity's Color.ToString gives RGBA with each channel to
		/// three decimals.
		/// </summary>
		public override string ToString() => "RGB(" + r + ", " + g + ", " + b + ")";
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void LogWarning(object message) => Console.WriteLine(message);
	}

	public static class Time
	{
		/// <summary>
		/// This is always 1/60 here, where Unity gives the length of the last frame.
		/// </summary>
		public static float deltaTime => 1 / 60f;
		public static float timeSinceLevelLoad => (Player.frame - Player.loadFrame) / 60f;
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool fullScreen;
	}

	public enum KeyCode { Space = 32 }

	public static class Input
	{
		internal static readonly bool[] held = new bool[2];
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		/// <summary>
		/// Only buttons 0 and 1 exist here, so button 2 throws, where Unity reads the middle
		/// button.
		/// </summary>
		public static bool GetMouseButton(int button) => held[button];

		/// <summary>True in the one frame in which the key was pressed.</summary>
		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Where saved data goes; a test points it at a folder of its own.</summary>
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity3d");

		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(string name) => Player.pending = name;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class SerializeField : Attribute { }

	public class HideInInspector : Attribute { }

	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type) => this.type = type;
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public abstract class PropertyAttribute : Attribute { }
}
