// Stand-in for Unity's assets and built-in components: Resources, TextAsset, AudioClip, Texture,
// AnimationClip and Animation, AudioSource, Renderer and Material, Camera, Collider and Collision.
// No sound is made and nothing is drawn; each keeps the state that the scripts read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		// Text comes from Resources/<path>.txt beside the game; every other asset from the host's loader.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = path + "|" + systemTypeInstance.Name;
			Object asset;
			if (cache.TryGetValue(key, out asset)) return asset;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (File.Exists(file) && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
				asset = new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
			else if (Engine.AssetLoader != null)
				asset = Engine.AssetLoader(path, systemTypeInstance);
			if (asset != null && !systemTypeInstance.IsInstanceOfType(asset)) asset = null;
			cache[key] = asset;
			return asset;
		}
	}

	public class TextAsset : Object
	{
		readonly string content;
		public TextAsset(string text) { content = text; }
		public string text { get { return content; } }
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Unlike Unity, where a clip's length is read-only and comes from its sound data, here
		/// every clip lasts one second unless this field is set.
		/// </summary>
		public float length = 1f;
	}

	public class Texture : Object { }

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public sealed class AnimationEvent
	{
		public string functionName;
		public float time;
	}

	public class AnimationClip : Object
	{
		/// <summary>
		/// Also settable and one second by default, unlike Unity, where the length comes from the
		/// clip's keys and cannot be set.
		/// </summary>
		public float length = 1f;
		public WrapMode wrapMode = WrapMode.Once;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent evt) { events.Add(evt); }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		readonly Dictionary<string, float> playing = new Dictionary<string, float>();

		public void AddClip(AnimationClip clip, string newName)
		{
			if (clip == null) { Debug.LogError("AddClip: the clip '" + newName + "' is null"); return; }
			clips[newName] = clip;
		}

		public bool Play(string animation)
		{
			if (!clips.ContainsKey(animation))
			{
				Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			// As in Unity, a clip that is already playing goes on without rewinding.
			float time;
			playing.TryGetValue(animation, out time);
			playing.Clear();
			playing[animation] = time;
			return true;
		}
		/// <summary>
		/// Switches at once with no blend, unlike Unity, which fades between the clips over 0.3
		/// seconds by default.
		/// </summary>
		public void CrossFade(string animation) { Play(animation); }
		public void Stop() { playing.Clear(); }
		public void Stop(string name) { playing.Remove(name); }
		public bool IsPlaying(string name) { return playing.ContainsKey(name); }
		public bool isPlaying { get { return playing.Count > 0; } }

		// Moves every playing clip on, sends the events it passes, and ends a clip that does not loop.
		internal void Advance(float dt)
		{
			foreach (string name in playing.Keys.ToArray())
			{
				AnimationClip c = clips[name];
				float before = playing[name], after = before + dt;
				playing[name] = after;
				foreach (AnimationEvent e in c.events.ToArray())
					if ((e.time > before || before == 0f) && e.time <= after)
						gameObject.SendMessage(e.functionName);
				float now;
				if (after < c.length || !playing.TryGetValue(name, out now) || now != after) continue;
				if (c.wrapMode == WrapMode.Loop || c.wrapMode == WrapMode.PingPong) playing[name] = after - c.length;
				else if (c.wrapMode != WrapMode.ClampForever) playing.Remove(name);
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool playOnAwake = true;
		float startedAt = -1f, pausedAt = -1f;

		public void Play() { startedAt = Engine.realTime; pausedAt = -1f; }
		public void Stop() { startedAt = -1f; pausedAt = -1f; }
		public void Pause() { if (isPlaying) pausedAt = Engine.realTime; }
		public bool isPlaying
		{
			get { return clip != null && startedAt >= 0f && pausedAt < 0f && Engine.realTime - startedAt < clip.length; }
		}
		/// <summary>
		/// Both overloads do nothing in this stub, unlike Unity, which makes a temporary object
		/// that plays the clip at that point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		/// <summary>
		/// The colour is only stored by name, so SetColor("_Color", c) leaves color unchanged,
		/// unlike Unity, where color is that same property.
		/// </summary>
		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		/// <summary>
		/// Both properties give the same Material, unlike Unity, where reading material makes a
		/// copy for this renderer alone.
		/// </summary>
		public Material sharedMaterial { get { return material; } set { material = value; } }
	}

	public class Camera : Behaviour
	{
		public float depth;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public float orthographicSize = 1f;

		// The first camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.SceneObjects())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.camera != null) return go.camera;
				return null;
			}
		}

		// An orthographic view centred on the camera, orthographicSize half the screen's height.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = transform.InverseTransformPoint(position);
			float unit = Screen.height / (2f * orthographicSize);
			return new Vector3(Screen.width / 2f + local.x * unit, Screen.height / 2f + local.y * unit, local.z);
		}
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}
}
