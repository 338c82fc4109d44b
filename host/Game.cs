// The host: it plays Unity's part. It loads the scenes that it builds in code, runs frames, and
// takes typed commands as a player's touches. Program and the tests drive it.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Host
{
	public class Game
	{
		readonly TextWriter output;

		public Game(string dataPath, int seed, TextWriter output)
		{
			this.output = output;
			// A new game starts as a new process would: the scripts' static fields as first set.
			foreach (Type t in typeof(GameManager).Assembly.GetTypes())
			{
				if (t.IsGenericTypeDefinition) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				// The runtime runs a static constructor once only, so its code is called directly.
				if (t.TypeInitializer != null) unsafe { ((delegate*<void>)t.TypeInitializer.MethodHandle.GetFunctionPointer())(); }
			}
			Directory.CreateDirectory(dataPath);
			Engine.Reset(dataPath, seed);
			Engine.AssetLoader = Loader.Load;
			Engine.SceneBuilder = Build;
			Engine.LoadScene("Title");
		}

		public bool Quit { get { return Engine.QuitRequested; } }

		static void Build(string scene)
		{
			switch (scene)
			{
			case "Title": TitleScene.Build(); break;
			case "MainMenu": MainMenuScene.Build(); break;
			case "GamePlay": GamePlayScene.Build(); break;
			}
			SceneKit.FillPlaceholders();
		}

		public void Frames(int count)
		{
			for (int i = 0; i < count && !Quit; i++) Engine.Frame();
		}

		// Runs frames for that much game time; a paused game (timeScale 0) still runs them.
		public void Wait(float seconds) { Frames((int)Math.Round(seconds / Engine.FrameTime)); }

		// Runs one command line; returns false for a line it does not know.
		public bool Run(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) return true;
			string rest = words.Length > 1 ? words[1] : "";
			switch (words[0])
			{
			case "click":
				if (Press(rest, true)) { Frames(1); Press(rest, false); Frames(1); }
				return true;
			case "press":
			case "release":
				if (Press(rest, words[0] == "press")) Frames(1);
				return true;
			case "drag":
				{
					string[] parts = rest.Split(' ');
					string name = string.Join(" ", parts.Take(parts.Length - 2));
					GameObject go = Target(name);
					if (go == null) return true;
					go.SendMessage("OnDrag", new Vector2(Number(parts[parts.Length - 2]), Number(parts[parts.Length - 1])), SendMessageOptions.DontRequireReceiver);
					Frames(1);
					return true;
				}
			case "type":
				{
					GameObject go = null;
					int i = -1;
					while (go == null && (i = rest.IndexOf(' ', i + 1)) > 0) go = GameObject.Find(rest.Substring(0, i));
					string text = go == null ? "" : rest.Substring(i + 1);
					if (go == null || go.GetComponent<UILabel>() == null) { output.WriteLine("nothing to type into: " + rest); return true; }
					go.GetComponent<UILabel>().text = text;
					Frames(1);
					return true;
				}
			case "key":
				Engine.KeyUp((KeyCode)Enum.Parse(typeof(KeyCode), rest, true));
				Frames(1);
				return true;
			case "tap":
				Engine.Tap(new Vector3(Screen.width / 2f, Screen.height / 2f, 0f));
				Frames(1);
				return true;
			case "wait":
				Wait(Number(rest));
				return true;
			case "background":
				Engine.Broadcast("OnApplicationPause", true);
				Frames(1);
				Engine.Broadcast("OnApplicationPause", false);
				Frames(1);
				return true;
			case "show":
				output.Write(Show());
				return true;
			}
			output.WriteLine("unknown command: " + line);
			return false;
		}

		// What a player would see: the level, the menu, and every label on an active object.
		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("level: " + Application.loadedLevelName);
			sb.AppendLine("menu: " + GameManager.nowMenu);
			foreach (GameObject go in Engine.SceneObjects())
			{
				UILabel label = go.GetComponent<UILabel>();
				if (label != null && label.enabled && go.activeInHierarchy && label.text.Length > 0)
					sb.AppendLine(go.name + ": " + label.text.Replace("\n", " | "));
			}
			return sb.ToString();
		}

		bool Press(string name, bool down)
		{
			GameObject go = Target(name);
			if (go == null) return false;
			go.SendMessage("OnPress", down, SendMessageOptions.DontRequireReceiver);
			return true;
		}

		GameObject Target(string name)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) output.WriteLine("nothing named \"" + name + "\" is there");
			return go;
		}

		static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	}
}
