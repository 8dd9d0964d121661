// Stand-in for the Unity engine (UnityEngine), which no registry serves: the objects, components,
// maths, time, input and log that the scripts in src/ call, and nothing else. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object; a component's name is its GameObject's.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Keeps the object, or the GameObject of a component, through the next scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}

		public override string ToString () => name;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Light light => gameObject.light;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.audio;
		public Collider collider => gameObject.collider;
	}

	/// <summary>
	/// A script. The engine calls its messages (Awake, OnEnable, Start, FixedUpdate, Update and
	/// the ones sent) by name, public or not.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool started;

		internal void Call (string method, object[] args)
		{
			var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : args, null);
		}
	}

	/// <summary>
	/// An object of the scene with its components; there are no parents, so activeInHierarchy is
	/// its own active state.
	/// </summary>
	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		internal bool kept, awake;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf;
		public Transform transform => (Transform)GetComponent(typeof(Transform));
		public Light light => (Light)GetComponent(typeof(Light));
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		public Collider collider => (Collider)GetComponent(typeof(Collider));

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent (Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent (string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public Component[] GetComponents (Type type) => components.Where(type.IsInstanceOfType).ToArray();

		/// <summary>
		/// Activating wakes the object: Awake the first time, then OnEnable.
		/// </summary>
		public void SetActive (bool value)
		{
			var was = activeSelf;
			activeSelf = value;
			if (value && !was)
				Wake();
		}

		internal void Wake ()
		{
			if (!awake)
			{
				awake = true;
				Send("Awake");
			}
			Send("OnEnable");
		}

		void Send (string method, params object[] args)
		{
			foreach (MonoBehaviour script in GetComponents(typeof(MonoBehaviour)))
				script.Call(method, args);
		}

		/// <summary>
		/// Calls the method on every script of the object, if the object is active.
		/// </summary>
		public void SendMessage (string method, params object[] args)
		{
			if (activeSelf)
				Send(method, args);
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

		public static GameObject CreatePrimitive (PrimitiveType type)
		{
			var primitive = new GameObject(type.ToString());
			primitive.AddComponent<Renderer>();
			primitive.AddComponent<Collider>();
			return primitive;
		}
	}

	public enum PrimitiveType { Sphere }

	/// <summary>
	/// Position, scale and rotation angles in degrees.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public void Rotate (float x, float y, float z)
		{
			eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
		}

		/// <summary>
		/// Turns the position by angle degrees round the axis through point, and the rotation with it.
		/// </summary>
		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			float length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			float kx = axis.x / length, ky = axis.y / length, kz = axis.z / length;
			float vx = position.x - point.x, vy = position.y - point.y, vz = position.z - point.z;
			float cos = (float)Math.Cos(angle * Math.PI / 180), sin = (float)Math.Sin(angle * Math.PI / 180);
			float along = (kx * vx + ky * vy + kz * vz) * (1 - cos);
			position = new Vector3(
				point.x + vx * cos + (ky * vz - kz * vy) * sin + kx * along,
				point.y + vy * cos + (kz * vx - kx * vz) * sin + ky * along,
				point.z + vz * cos + (kx * vy - ky * vx) * sin + kz * along);
			Rotate(kx * angle, ky * angle, kz * angle);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 up = new Vector3(0, 1, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color black = new Color(0, 0, 0, 1);
		public static readonly Color clear = new Color(0, 0, 0, 0);

		public Color (float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp (Color from, Color to, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString () => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
	}

	public class Light : Component
	{
		public float intensity = 1;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1);

		public override string ToString () => color.ToString();
	}

	public class AudioSource : Component
	{
		public bool mute;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// The loaded scene's camera is the first active one.
	/// </summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main => Engine.objects.Where(o => o.activeSelf).Select(o => (Camera)o.GetComponent(typeof(Camera))).FirstOrDefault(c => c != null);
	}

	public static class Mathf
	{
		public static float Abs (float f) => Math.Abs(f);
		public static float Round (float f) => (float)Math.Round(f);
		public static float Clamp (float value, float min, float max) => Math.Min(Math.Max(value, min), max);

		/// <summary>
		/// t is clamped to 0..1.
		/// </summary>
		public static float Lerp (float from, float to, float t) => from + (to - from) * Clamp(t, 0, 1);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// From min up to but not including max.
		/// </summary>
		public static int Range (int min, int max) => random.Next(min, max);
	}

	public static class Time
	{
		/// <summary>
		/// The frame's step; inside FixedUpdate, the fixed step.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { UpArrow, DownArrow }

	/// <summary>
	/// Answers what the host fed in for the current frame; the engine clears it after the frame.
	/// </summary>
	public static class Input
	{
		public static float scrollWheel;
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static float GetAxis (string axisName) => axisName == "Mouse ScrollWheel" ? scrollWheel : 0;

		public static bool GetKeyDown (KeyCode key) => keysDown.Contains(key);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.Error.WriteLine(message);
	}
}
