// Stand-in for the Unity player loop. Not a Unity API: the host program drives it.
// It holds the scene's objects, runs Awake/OnEnable/Start/Update/LateUpdate and coroutines,
// advances animations, destroys objects and loads levels, one fixed frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		// Builds the named scene's objects; set by the host.
		public static Action<string> SceneBuilder;
		// Answers Resources.Load for everything that is not a text file; set by the host.
		public static Func<string, Type, Object> AssetLoader;
		// Every exception that a script threw, as it was printed.
		public static readonly List<string> Exceptions = new List<string>();
		public static bool QuitRequested;

		internal static bool assetMode;
		internal static float time, realTime;
		internal static string pendingLevel;
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static bool mouseDown;
		internal static Vector3 mousePosition;

		static bool building;
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

		// Starts afresh: no objects, time 0, the given seed, and the given data folder.
		public static void Reset(string dataPath, int seed)
		{
			scene.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			Exceptions.Clear();
			Resources.cache.Clear();
			keysUp.Clear();
			mouseDown = false;
			QuitRequested = false;
			pendingLevel = null;
			time = realTime = 0f;
			Time.timeScale = 1f;
			Application.persistentDataPath = dataPath;
			Application.loadedLevelName = "";
			Random.InitState(seed);
		}

		// Creates objects that stay outside the scene, as loaded prefabs do.
		public static T MakeAsset<T>(Func<T> make)
		{
			bool before = assetMode;
			assetMode = true;
			try { return make(); }
			finally { assetMode = before; }
		}

		public static void LoadScene(string name)
		{
			// The old scene's objects are only marked destroyed, and no OnDisable or OnDestroy
			// reaches them, unlike Unity, which sends both when a level is unloaded.
			foreach (GameObject go in scene.ToArray()) MarkDestroyed(go);
			scene.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			pendingLevel = null;
			Application.loadedLevelName = name;
			building = true;
			try { SceneBuilder(name); }
			finally { building = false; }
			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy) Wake(go);
		}

		public static void KeyUp(KeyCode key) { keysUp.Add(key); }
		public static void Tap(Vector3 position) { mouseDown = true; mousePosition = position; }

		// Sends a message to every script of the scene, as Unity does for OnApplicationPause.
		public static void Broadcast(string methodName, object value)
		{
			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy) go.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>
		/// Runs Start, Update, coroutines, animations and LateUpdate, then the destroys that are
		/// due. Unlike Unity it never calls FixedUpdate, OnGUI or any collision or trigger message,
		/// and each frame adds exactly FrameTime to unscaled time.
		/// </summary>
		public static void Frame()
		{
			time += Time.deltaTime;
			realTime += FrameTime;
			List<Component> all = AllComponents();
			foreach (Component c in all)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.started && Runs(mb)) { mb.started = true; Invoke(mb, "Start"); }
			}
			foreach (Component c in all)
				if (c is MonoBehaviour && c.started && Runs((Behaviour)c)) Invoke(c, "Update");
			foreach (Coroutine co in coroutines.ToArray()) Resume(co);
			foreach (Component c in all)
			{
				Animation anim = c as Animation;
				if (anim != null && Runs(anim)) anim.Advance(Time.deltaTime);
			}
			foreach (Component c in all)
				if (c is MonoBehaviour && c.started && Runs((Behaviour)c)) Invoke(c, "LateUpdate");
			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
			{
				if (d.Value > time + 1e-5f) continue;
				destroyQueue.Remove(d);
				if (d.Key) DestroyNow(d.Key);
			}
			keysUp.Clear();
			mouseDown = false;
			if (pendingLevel != null) LoadScene(pendingLevel);
		}

		public static IEnumerable<GameObject> SceneObjects() { return scene.Where(go => !go.destroyed).ToArray(); }

		static bool Runs(Behaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		static List<Component> AllComponents()
		{
			List<Component> all = new List<Component>();
			foreach (GameObject go in scene) if (!go.destroyed) all.AddRange(go.components);
			return all;
		}

		internal static void Register(GameObject go) { if (!go.isAsset) scene.Add(go); }

		internal static void ComponentAdded(Component c)
		{
			if (!building && c.gameObject.activeInHierarchy) Wake(c);
		}

		static void Wake(GameObject go) { foreach (Component c in go.components.ToArray()) Wake(c); }

		static void Wake(Component c)
		{
			if (c.destroyed || c.awoken) return;
			c.awoken = true;
			Invoke(c, "Awake");
			AudioSource source = c as AudioSource;
			if (source != null && source.playOnAwake && source.clip != null) source.Play();
			if (c is Behaviour && ((Behaviour)c).enabled) Invoke(c, "OnEnable");
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (building) return;
			foreach (GameObject o in Subtree(go))
			{
				foreach (Component c in o.components.ToArray())
				{
					if (nowActive && !c.awoken) Wake(c);
					else if (c is Behaviour && ((Behaviour)c).enabled && c.awoken) Invoke(c, nowActive ? "OnEnable" : "OnDisable");
				}
				if (!nowActive) coroutines.RemoveAll(co => co.owner.gameObject == o);
			}
		}

		// The object and those of its descendants whose own active flag is on.
		static List<GameObject> Subtree(GameObject go)
		{
			List<GameObject> list = new List<GameObject> { go };
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.selfActive) list.AddRange(Subtree(child.gameObject));
			return list;
		}

		internal static void Invoke(Component c, string method)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			MethodInfo m = FindMethod(c.GetType(), method, false);
			if (m == null || m.GetParameters().Length != 0) return;
			object result = Call(mb, m, null);
			if (result is IEnumerator) mb.StartCoroutine((IEnumerator)result);
		}

		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try
			{
				if (args != null && args[0] == null) args[0] = DefaultOf(m.GetParameters()[0].ParameterType);
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
			catch (ArgumentException e) { Report(e); }
			return null;
		}

		static object DefaultOf(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }

		internal static void Report(Exception e)
		{
			string text = e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
			Exceptions.Add(text);
			Console.Error.WriteLine(text);
		}

		internal static MethodInfo FindMethod(Type type, string name, bool hasArg)
		{
			string key = type.FullName + "." + name + "/" + hasArg;
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				MethodInfo[] ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
				found = ms.FirstOrDefault(m => m.GetParameters().Length == (hasArg ? 1 : 0)) ?? ms.FirstOrDefault();
			}
			methodCache[key] = found;
			return found;
		}

		internal static Type FindType(string name)
		{
			Type found;
			if (typeCache.TryGetValue(name, out found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				found = types.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
				if (found != null) break;
			}
			typeCache[name] = found;
			return found;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Resume(Coroutine co)
		{
			if (co.owner.destroyed) { coroutines.Remove(co); return; }
			if (time + 1e-5f < co.waitUntil) return;
			Step(co);
		}

		// Runs the routine to its next yield; the scripts yield only WaitForSeconds, or break.
		static void Step(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { coroutines.Remove(co); return; }
			// Any other yielded value, whether null or a Coroutine, resumes the routine on the
			// next frame, since waitUntil keeps its old value. Unlike Unity, a yielded Coroutine
			// is not waited for.
			WaitForSeconds wait = co.routine.Current as WaitForSeconds;
			if (wait != null) co.waitUntil = time + wait.seconds;
		}

		// ---- destroying and copying ----

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			Component c = obj as Component;
			if (c != null)
			{
				if (c is Transform) obj = c.gameObject;
				else
				{
					// Only OnDisable is sent. OnDestroy is never called, here or below for a
					// destroyed GameObject, unlike Unity, which calls it on scripts that had
					// woken.
					if (c is Behaviour && c.awoken && ((Behaviour)c).enabled && c.gameObject.activeInHierarchy) Invoke(c, "OnDisable");
					c.destroyed = true;
					c.gameObject.components.Remove(c);
					coroutines.RemoveAll(co => co.owner == c);
					return;
				}
			}
			GameObject go = (GameObject)obj;
			if (go.activeInHierarchy) go.SetActive(false);
			if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
			MarkDestroyed(go);
			scene.RemoveAll(o => o.destroyed);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
		}

		internal static GameObject Clone(GameObject original)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			bool before = building;
			building = true;
			GameObject copy;
			try
			{
				copy = CopyTree(original, null, map);
				foreach (KeyValuePair<object, object> pair in map.ToArray())
					if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
				copy.name = original.name + "(Clone)";
				copy.transform.localPosition = original.transform.position;
				copy.transform.localEulerAngles = original.transform.eulerAngles;
			}
			finally { building = before; }
			if (!building && copy.activeInHierarchy) foreach (GameObject go in Subtree(copy)) Wake(go);
			return copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject dst = new GameObject(src.name);
			dst.tag = src.tag;
			dst.selfActive = src.selfActive;
			map[src] = dst;
			map[src.transform] = dst.transform;
			if (parent != null) { dst.transform.parentTransform = parent; parent.children.Add(dst.transform); }
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObject = dst;
				dst.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children) CopyTree(child.gameObject, dst.transform, map);
			return dst;
		}

		static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
		{
			for (Type t = src.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
			{
				bool standIn = t.Assembly == typeof(Engine).Assembly || t.Assembly.GetName().Name == "NGUI";
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (t == typeof(Transform) && (f.Name == "parentTransform" || f.Name == "children")) continue;
					if (!standIn && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
			}
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			object mapped;
			if (v == null) return null;
			if (map.TryGetValue(v, out mapped)) return mapped;
			Array array = v as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (v is IList && v.GetType().IsGenericType)
			{
				IList list = (IList)Activator.CreateInstance(v.GetType());
				foreach (object o in (IList)v) list.Add(Remap(o, map));
				return list;
			}
			if (v is IDictionary && v.GetType().IsGenericType)
			{
				IDictionary dict = (IDictionary)Activator.CreateInstance(v.GetType());
				foreach (DictionaryEntry e in (IDictionary)v) dict[e.Key] = Remap(e.Value, map);
				return dict;
			}
			return v;
		}
	}
}
