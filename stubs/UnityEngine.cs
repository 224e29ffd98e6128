// Stand-in for the Unity engine, written for this project from the scripts that call it: not Unity's code.
// No renderer and no real physics: the members the scripts call, a fixed-step frame, the message rules,
// box triggers and the pointer input that stubs/GameHost.cs drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public string name
		{
			get { Component component = this as Component; return component != null ? component.gameObject.name : objectName; }
			set { Component component = this as Component; if (component != null) component.gameObject.name = value; else objectName = value; }
		}

		// takes the object away at once; a behaviour's coroutines and Invokes go with it
		public static void Destroy(Object obj)
		{
			// Unity delays destruction until after the current frame's updates and also calls
			// OnDestroy. Here the object goes at once, and only OnDisable is called, for an
			// enabled behaviour.
			if (obj == null || obj.destroyed) return;
			obj.destroyed = true;
			Component component = obj as Component;
			// Destroying a GameObject here only drops it from the world list. Its components are
			// not marked destroyed or told, and child objects stay in the world; Unity destroys
			// both.
			if (component == null) { World.objects.Remove((GameObject)obj); return; }
			component.gameObject.components.Remove(component);
			Behaviour behaviour = component as Behaviour;
			if (behaviour != null && behaviour.enabled) World.Call(behaviour, "OnDisable", null);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			World.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			// Unlike Unity, there is no active flag to skip, and a '/' is not read as a hierarchy
			// path. The first object in creation order whose whole name matches wins.
			return World.objects.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Unity calls Awake and OnEnable inside AddComponent. Here nothing is called; Start
			// comes at the start of the next World.Frame.
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T) return (T)component;
			return null;
		}

		public void SendMessage(string methodName, object value = null)
		{
			// Unity only logs an error when no component has the method. This stub throws.
			if (!World.Tell(this, methodName, value)) throw new Exception("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool disabling = isEnabled && !value;
				isEnabled = value;
				// Only disabling is reported. Unity also calls OnEnable when a behaviour is
				// enabled again.
				if (disabling) World.Call(this, "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		class Routine { public IEnumerator body; public float resumeAt; }

		internal bool started;
		readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();
		readonly List<Routine> routines = new List<Routine>();

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time));
		}

		// runs up to the first yield now, then once a frame when its wait is over
		public void StartCoroutine(IEnumerator routine)
		{
			Resume(new Routine { body = routine });
		}

		void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext()) return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = Time.time + (wait != null ? wait.seconds : 0f);
			routines.Add(routine);
		}

		internal void RunDue()
		{
			foreach (KeyValuePair<string, float> invoke in invokes.ToArray())
				if (!destroyed && invoke.Value <= Time.time) { invokes.Remove(invoke); World.Call(this, invoke.Key, null); }
			foreach (Routine routine in routines.ToArray())
				if (!destroyed && routine.resumeAt < Time.time) Resume(routine);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation;

		// world position = the parent's + local
		public Vector3 position
		{
			// Unity also applies the parent's rotation and scale. Here the world position is a
			// plain sum of positions.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// keeps the world position
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public void Rotate(Vector3 eulers)
		{
			// Unity composes rotations and reports angles in 0 to 360. Here the angles are added
			// component by component and never wrap, so two turns of -45 read as z -90.
			localRotation.eulerAngles = localRotation.eulerAngles + eulers;
		}

		public void Translate(Vector3 translation)
		{
			// Unity's default moves along the object's own rotated axes. This adds to the local
			// position and ignores rotation.
			localPosition = localPosition + translation;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		public static int Range(int min, int max) { return source.Next(min, max); }
		/// <summary>
		/// Unity's float Range includes max; NextDouble stays below 1, so max is never returned
		/// here.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	public static class Mathf
	{
		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }
	}

	public static class Time
	{
		/// <summary>
		/// Time advances only by World.Frame, a fixed 0.02 seconds a frame, so 1 second is exactly
		/// 50 frames whatever the wall clock does.
		/// </summary>
		public static float time { get { return World.frames * World.Step; } }
		public static float deltaTime { get { return World.Step; } }
	}

	public static class Debug
	{
		public static void Log(object message) { GameHost.Output(message.ToString()); }
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static bool fullScreen;
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		internal static string pendingLevel;
		public static string loadedLevelName { get; internal set; }

		// the level is loaded at the end of the frame
		public static void LoadLevel(string name) { pendingLevel = name; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// With no clip, isPlaying stays true until Stop. Unity's turns false when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string name) { Vector2 offset; offsets.TryGetValue(name, out offset); return offset; }
		public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material sharedMaterial = new Material();
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class BoxCollider2D : Behaviour { }

	public class Rigidbody2D : Component { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	public class Camera
	{
		public static readonly Camera main = new Camera();

		// screen and world are one to one here
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	// the loaded scene and its frame
	internal static class World
	{
		internal const float Step = 0.02f;
		internal static int frames;
		internal static List<GameObject> objects = new List<GameObject>();
		static HashSet<KeyValuePair<BoxCollider, BoxCollider>> touching = new HashSet<KeyValuePair<BoxCollider, BoxCollider>>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		internal static IEnumerable<T> All<T>() where T : Component
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component component in o.components.ToArray())
					if (component is T && !component.destroyed) yield return (T)component;
		}

		internal static void Frame()
		{
			frames++;
			foreach (MonoBehaviour behaviour in All<MonoBehaviour>())
				if (!behaviour.started && behaviour.enabled) { behaviour.started = true; Call(behaviour, "Start", null); }
			Triggers();
			foreach (MonoBehaviour behaviour in All<MonoBehaviour>())
				if (behaviour.started && behaviour.enabled && !behaviour.destroyed) Call(behaviour, "Update", null);
			foreach (MonoBehaviour behaviour in All<MonoBehaviour>())
				behaviour.RunDue();
			if (Application.pendingLevel != null) Load(Application.pendingLevel);
		}

		// the old scene's objects go, the new one is built from the scene table and runs its first frame
		internal static void Load(string level)
		{
			Application.pendingLevel = null;
			List<GameObject> old = objects;
			objects = new List<GameObject>();
			if (!SceneTable.Build(level))
			{
				objects = old;
				GameHost.Output("The scene table has no scene " + level);
				return;
			}
			touching.Clear();
			Application.loadedLevelName = level;
			GameHost.Output("Loaded " + level);
			Frame();
		}

		// an enabled box that starts to overlap an enabled trigger box: OnTriggerEnter to both objects
		static void Triggers()
		{
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (BoxCollider box in All<BoxCollider>()) if (box.enabled) boxes.Add(box);
			HashSet<KeyValuePair<BoxCollider, BoxCollider>> now = new HashSet<KeyValuePair<BoxCollider, BoxCollider>>();
			// Unlike Unity, no Rigidbody is needed, only OnTriggerEnter is sent (never Stay or
			// Exit), and overlap is tested on x and y alone, ignoring z and rotation.
			foreach (BoxCollider trigger in boxes)
				foreach (BoxCollider box in boxes)
					if (trigger.isTrigger && !box.isTrigger && box.gameObject != trigger.gameObject && Overlap(box, trigger))
						now.Add(new KeyValuePair<BoxCollider, BoxCollider>(box, trigger));
			HashSet<KeyValuePair<BoxCollider, BoxCollider>> before = touching;
			touching = now;
			foreach (KeyValuePair<BoxCollider, BoxCollider> pair in now)
			{
				if (before.Contains(pair) || pair.Key.destroyed || pair.Value.destroyed) continue;
				Tell(pair.Value.gameObject, "OnTriggerEnter", pair.Key);
				Tell(pair.Key.gameObject, "OnTriggerEnter", pair.Value);
			}
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position, sa = a.transform.localScale, sb = b.transform.localScale;
			return Math.Abs(pa.x - pb.x) * 2 < Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)
				&& Math.Abs(pa.y - pb.y) * 2 < Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y);
		}

		// sends a message to each behaviour of the object; true when one had the method
		internal static bool Tell(GameObject target, string methodName, object value)
		{
			bool received = false;
			foreach (Component component in target.components.ToArray())
				if (component is MonoBehaviour && !component.destroyed) received |= Call(component, methodName, value);
			return received;
		}

		// a method of 0 or 1 argument, private and static ones too, up the class hierarchy; one that returns IEnumerator runs as a coroutine
		internal static bool Call(Component target, string methodName, object value)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(target.GetType(), methodName);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type type = target.GetType(); type != null && method == null; type = type.BaseType)
					foreach (MethodInfo candidate in type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == methodName && candidate.GetParameters().Length <= 1) { method = candidate; break; }
				methods[key] = method;
			}
			if (method == null) return false;
			object result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 1 ? new[] { value } : null, null);
			IEnumerator routine = result as IEnumerator;
			if (routine != null) ((MonoBehaviour)target).StartCoroutine(routine);
			return true;
		}
	}
}
