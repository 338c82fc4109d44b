// The host's asset loader: it answers Resources.Load for everything that is not a data file.
// Art is a blank placeholder; prefabs are built in code with the parts that the scripts find.
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Host
{
	public static class Loader
	{
		public static AudioClip Clip(string name) { return new AudioClip { name = name }; }

		public static Object Load(string path, Type type)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (path.StartsWith("Sound/") || path.StartsWith("sound/")) return Clip(name);
			// A serve toss lasts past the 1.0-1.4 s window in which the second press hits.
			if (path.Contains("/Animation/")) return new AnimationClip { name = name, length = name == "serve_ready" ? 1.5f : 1f };
			if (path.Contains("/Texture/") || type == typeof(Texture)) return new Texture { name = name };
			return Engine.MakeAsset(() => Prefab(path, name));
		}

		static GameObject Prefab(string path, string name)
		{
			GameObject go = SceneKit.Make(name);
			if (path.StartsWith("Prefab/GamePlay/Characters/")) Character(go);
			else if (path.StartsWith("Prefab/GamePlay/Laket/"))
			{
				go.AddComponent<AudioSwing>();
				SceneKit.Make("laket_point", go);
			}
			else if (path.StartsWith("Prefab/GamePlay/background/")) Court(go, name);
			// A weather box carries a label, so that `show` lists the boxes that are falling.
			else if (path.StartsWith("Prefab/GamePlay/Weather/")) go.AddComponent<UILabel>().text = name;
			return go;
		}

		// A character: an Animation, and the bone chains down to both hands. The skeleton is in
		// centimetres (player_D scaled 0.01) with the pelvis 1.6 m up, so the left hand holds the
		// ball at a player's height. The right arm is raised 0.8 m more and holds the racket over
		// the head, where a serve meets the ball and clears the net.
		static void Character(GameObject go)
		{
			go.AddComponent<Animation>();
			GameObject skeleton = SceneKit.Make("player_D", go);
			skeleton.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
			GameObject pelvis = Chain(skeleton, "player/player Pelvis");
			pelvis.transform.localPosition = new Vector3(0f, 160f, 0f);
			GameObject neck = Chain(pelvis, "player Spine/player Spine1/player Neck");
			GameObject arm = Chain(neck, "player R Clavicle");
			arm.transform.localPosition = new Vector3(0f, 80f, 0f);
			Chain(arm, "player R UpperArm/player R Forearm/player R Hand/LaketPoint");
			Chain(neck, "player L Clavicle/player L UpperArm/player L Forearm/player L Hand/player L Finger1");
		}

		static GameObject Chain(GameObject parent, string path)
		{
			foreach (string part in path.Split('/')) parent = SceneKit.Make(part, parent);
			return parent;
		}

		// A court carries the background scripts that belong to it.
		static void Court(GameObject go, string court)
		{
			switch (court)
			{
			case "Cemetery":
				SceneKit.Make("ghost01", go).AddComponent<Ghost01>().gameObject.AddComponent<Renderer>();
				SceneKit.Make("ghost02", go).AddComponent<Ghost02>().gameObject.AddComponent<Renderer>();
				break;
			case "Beach":
				SceneKit.Make("wave", go).AddComponent<WaveTexture>().gameObject.AddComponent<Renderer>();
				break;
			case "Forest":
				SceneKit.Make("fog01", go).AddComponent<Fog01>();
				SceneKit.Make("fog02", go).AddComponent<Fog02>();
				break;
			case "Desert":
				SceneKit.Make("straw", go).AddComponent<StrawRotation>();
				break;
			case "Moon":
				SceneKit.Make("earth", go).AddComponent<EarthRotate>();
				break;
			}
		}
	}
}
