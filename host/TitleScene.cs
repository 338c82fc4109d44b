// The title scene: the logo panel with GameStart, whose show and hide clips each end in an
// event that calls GameStart.EndAni.
using UnityEngine;

namespace Host
{
	public static class TitleScene
	{
		public static void Build()
		{
			GameObject logo = SceneKit.Make("Panel(Logo)");
			logo.AddComponent<GameStart>();
			Animation anim = logo.AddComponent<Animation>();
			foreach (string clip in new[] { "ShowSprite", "HideSprite" })
			{
				AnimationClip c = new AnimationClip { name = clip, length = 1f };
				c.AddEvent(new AnimationEvent { functionName = "EndAni", time = c.length });
				anim.AddClip(c, clip);
			}
			anim.Play("ShowSprite");
		}
	}
}
