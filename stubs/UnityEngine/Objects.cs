// Stands in for Unity (not Unity itself): the objects and components that the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>At the end of the frame a component leaves its object, an object leaves the scene.</summary>
		public static void Destroy(Object obj) => Player.destroyed.Add(obj);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public GUIText guiText => GetComponent<GUIText>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the routine at once up to its first yield; the player loop resumes it.</summary>
		public void StartCoroutine(IEnumerator routine) => Player.Run(this, routine);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Player.Objects.Add(this);
		}

		/// <summary>Active only while its parents are too.</summary>
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GUIText guiText => GetComponent<GUIText>();

		public void SetActive(bool value)
		{
			activeSelf = value;
			Player.Wake();
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(need.type.IsInstanceOfType)) AddComponent(need.type);
			var part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			components.Add(part);
			Player.Wake();
			return part;
		}

		public static GameObject Find(string name) => Player.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => Player.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

		/// <summary>Calls the named method of each script here, with the value where the method takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList()) Player.Call(script, methodName, value);
		}
	}
}
