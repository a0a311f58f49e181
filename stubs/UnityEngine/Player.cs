// Stands in for Unity's player loop (not Unity itself): loads scenes through the start's builder and runs the scripts frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>The build's scene list; a scene's index is its build index.</summary>
		public static string[] Scenes;

		/// <summary>Creates the objects of the named scene.</summary>
		public static Action<string> Build;

		/// <summary>The objects of the loaded scene.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject>();

		internal static readonly List<Object> destroyed = new List<Object>();
		internal static int frame, loadFrame;
		internal static string pending;
		static readonly List<(MonoBehaviour owner, IEnumerator body, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Load(string scene)
		{
			int level = Array.IndexOf(Scenes, scene);
			if (level < 0)
			{
				Console.WriteLine("Level '" + scene + "' is not in the scene list");
				return;
			}
			Objects.Clear();
			routines.Clear();
			Application.loadedLevel = level;
			loadFrame = frame;
			Build(scene);
			Begin();
		}

		/// <summary>One frame of 1/60 s.</summary>
		public static void Frame()
		{
			frame++;
			Begin();
			foreach (var script in Scripts()) Call(script, "Update");
			foreach (var script in Scripts()) Call(script, "FixedUpdate");
			foreach (var routine in routines.Where(r => r.due <= frame / 60.0 + 1e-6).ToList())
			{
				routines.Remove(routine);
				Run(routine.owner, routine.body);
			}
			foreach (var obj in destroyed)
			{
				if (obj is Component part) part.gameObject.components.Remove(part);
				else Objects.Remove((GameObject)obj);
			}
			destroyed.Clear();
			Input.pressed.Clear();
			if (pending != null)
			{
				var scene = pending;
				pending = null;
				Load(scene);
			}
		}

		/// <summary>Holds (or lets go of) mouse button 0 (left) or 1 (right) in the frames that follow.</summary>
		public static void Hold(int button, bool down) => Input.held[button] = down;

		/// <summary>The key reads as pressed in the next frame.</summary>
		public static void Press(KeyCode key) => Input.pressed.Add(key);

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			if (body.MoveNext())
				routines.Add((owner, body, frame / 60.0 + (body.Current is WaitForSeconds wait ? wait.seconds : 1 / 60.0)));
		}

		internal static void Wake()
		{
			foreach (var script in Scripts().Where(s => !s.awoken))
			{
				script.awoken = true;
				Call(script, "Awake");
			}
		}

		static void Begin()
		{
			Wake();
			foreach (var script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
		}

		static List<MonoBehaviour> Scripts() =>
			Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

		/// <summary>Lifecycle methods and messages are private in the scripts, so they are called by name.</summary>
		internal static void Call(MonoBehaviour script, string name, object value = null)
		{
			var key = (script.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				// As Unity does, the error is logged and the frame goes on.
				Console.WriteLine(e.InnerException);
			}
		}
	}
}
