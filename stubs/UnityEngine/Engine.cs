// Stand-in of Unity's player loop: scenes and prefabs registered by the host, script messages found
// by name (Awake, Start, Update, OnTrigger*, OnApplicationQuit), coroutines, a fixed 1/60 s game
// frame, trigger overlaps of BoxColliders, deferred Destroy and LoadLevel. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingFor;
		internal bool done;
		internal int startFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}
	}

	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> toDestroy = new List<Object>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string levelToLoad;

		public static string loadedLevel { get; private set; }

		// Any live object of that name, active or not (for the host's commands).
		public static GameObject FindAny(string name) { return objects.FirstOrDefault(g => !g.destroyed && g.name == name); }

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		public static void RegisterPrefab(string path, Func<GameObject> build) { prefabs[path] = build; }
		public static void RegisterAsset(string path, Object asset) { assets[path] = asset; }

		// Clears every object, coroutine and setting of a run (the start does this once; tests before each game).
		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			touching.Clear();
			levelToLoad = null;
			loadedLevel = null;
			Time.time = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Input.Clear();
			PlayerPrefs.DeleteAll();
		}

		public static void LoadLevel(string name) { levelToLoad = name; }

		public static void LoadLevelNow(string name)
		{
			levelToLoad = null;
			// Every object of the current scene is destroyed before the name is looked up, so an
			// unregistered name leaves an empty scene; Unity instead logs an error and keeps the
			// scene that is loaded.
			foreach (GameObject g in objects.ToList())
				if (g.transform.parent == null && !g.kept)
					DestroyTree(g);
			objects.RemoveAll(g => g.destroyed);
			coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
			touching.Clear();
			loadedLevel = name;
			if (scenes.TryGetValue(name, out Action build))
			{
				Debug.Log("loading scene \"" + name + "\"");
				build();
			}
			else
				Debug.Log("scene \"" + name + "\" is not part of this code: it loads empty");
		}

		public static Object Load(string path, Type type)
		{
			if (assets.TryGetValue(path, out Object asset))
				return type == null || type.IsInstanceOfType(asset) ? asset : null;
			if (type != null && type != typeof(GameObject) && type != typeof(Object))
				return null;
			// A path with no registered asset or prefab still gives an empty GameObject here,
			// while Unity's Resources.Load gives null for a path it cannot find.
			GameObject prefab = new GameObject(path, false);
			prefabs.TryGetValue(path, out prefab.prefabFactory);
			assets[path] = prefab;
			return prefab;
		}

		internal static Object Instantiate(Object original)
		{
			GameObject prefab = original as GameObject;
			if (prefab == null)
				throw new ArgumentException("The Object you want to instantiate is null or not a GameObject.");
			GameObject copy = prefab.prefabFactory != null ? prefab.prefabFactory() : new GameObject();
			copy.name = prefab.name + "(Clone)";
			return copy;
		}

		internal static void Destroy(Object o)
		{
			if (o != null)
				toDestroy.Add(o);
		}

		internal static void Added(Component c)
		{
			// Awake runs as soon as a script is added, even on an inactive object; Unity waits
			// until the object is first active.
			if (c is MonoBehaviour m)
				Call(m, "Awake");
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo found))
			{
				for (Type t = type; t != null && found == null; t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[(type, name)] = found;
			}
			return found;
		}

		// Calls a script's message by name, as Unity does; an IEnumerator message starts a coroutine.
		public static void Call(MonoBehaviour m, string message, params object[] args)
		{
			MethodInfo method = Method(m.GetType(), message);
			if (method == null)
				return;
			object result;
			try
			{
				result = method.Invoke(m, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("Exception in " + m.GetType().Name + "." + message + ": " + e.InnerException);
				return;
			}
			if (result is IEnumerator routine)
				StartCoroutine(m, routine);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine(owner, routine);
			c.startFrame = Time.frameCount;
			Advance(c);
			if (!c.done)
				coroutines.Add(c);
			return c;
		}

		static bool Waiting(object wait)
		{
			if (wait is WaitForSeconds w)
				return Time.time < w.until;
			if (wait is WWW www)
				return !www.Wait();
			if (wait is Coroutine inner)
				return !inner.done;
			return false;
		}

		static void Advance(Coroutine c)
		{
			try
			{
				while (c.stack.Count > 0)
				{
					if (c.waitingFor != null && Waiting(c.waitingFor))
						return;
					c.waitingFor = null;
					IEnumerator top = c.stack.Peek();
					if (!top.MoveNext())
					{
						c.stack.Pop();
						continue;
					}
					if (top.Current is IEnumerator nested)
						c.stack.Push(nested);
					else if (top.Current is WaitForSeconds w)
					{
						w.until = Time.time + w.seconds;
						c.waitingFor = w;
					}
					else if (top.Current == null || top.Current is WWW)
					{
						c.waitingFor = top.Current;
						return;
					}
					else
						c.waitingFor = top.Current;
				}
			}
			catch (Exception e)
			{
				Debug.Log("Exception in coroutine of " + c.owner.GetType().Name + ": " + e);
				c.stack.Clear();
			}
			c.done = true;
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			return objects.ToList().SelectMany(g => g.components.ToList()).OfType<MonoBehaviour>();
		}

		static bool Running(MonoBehaviour m) { return !m.destroyed && !m.gameObject.destroyed && m.enabled && m.gameObject.activeInHierarchy; }

		// One frame of the game: Start, triggers, Update, coroutines, then Destroy and LoadLevel.
		public static void Step()
		{
			Time.frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour m in Scripts())
				if (!m.started && Running(m))
				{
					m.started = true;
					Call(m, "Start");
				}
			Triggers();
			foreach (MonoBehaviour m in Scripts())
				if (m.started && Running(m))
					Call(m, "Update");
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.destroyed || c.owner.gameObject.destroyed || !c.owner.gameObject.activeInHierarchy)
					c.done = true;
				else if (!c.done && c.startFrame != Time.frameCount)
					Advance(c);
			}
			coroutines.RemoveAll(c => c.done);
			Input.Clear();
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			foreach (Object o in toDestroy.ToList())
			{
				if (o is GameObject g)
					DestroyTree(g);
				else if (o is Component c)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			toDestroy.Clear();
			objects.RemoveAll(g => g.destroyed);
			if (levelToLoad != null)
				LoadLevelNow(levelToLoad);
		}

		static void DestroyTree(GameObject g)
		{
			foreach (Transform child in g.transform.Children.ToList())
				DestroyTree(child.gameObject);
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
			if (g.transform.parent != null)
				g.transform.parent.Children.Remove(g.transform);
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - FrameTime / 2; t += FrameTime)
				Step();
		}

		public static void Quit()
		{
			foreach (MonoBehaviour m in Scripts())
				Call(m, "OnApplicationQuit");
		}

		internal static IEnumerable<BoxCollider> Colliders()
		{
			return objects.Where(g => !g.destroyed && g.activeInHierarchy)
				.SelectMany(g => g.components).OfType<BoxCollider>().Where(b => b.enabled && !b.destroyed);
		}

		static void Triggers()
		{
			List<BoxCollider> all = Colliders().ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider, string)> events = new List<(Collider, Collider, string)>();
			// Every overlapping pair of enabled BoxColliders on different objects sends trigger
			// messages; Unity also requires a Rigidbody and a collider marked as trigger.
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].gameObject != all[j].gameObject && all[i].Overlaps(all[j]))
					{
						(Collider, Collider) pair = (all[i], all[j]);
						now.Add(pair);
						events.Add((all[i], all[j], touching.Contains(pair) || touching.Contains((all[j], all[i])) ? "OnTriggerStay" : "OnTriggerEnter"));
					}
			foreach ((Collider a, Collider b) in touching)
				if (!now.Contains((a, b)) && !now.Contains((b, a)) && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy
					&& !a.gameObject.destroyed && !b.gameObject.destroyed && a.enabled && b.enabled)
					events.Add((a, b, "OnTriggerExit"));
			touching = now;
			foreach ((Collider a, Collider b, string message) in events)
			{
				Send(a.gameObject, message, b);
				Send(b.gameObject, message, a);
			}
		}

		static void Send(GameObject g, string message, Collider other)
		{
			if (g.destroyed || other.destroyed)
				return;
			foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
				Call(m, message, other);
		}
	}
}
