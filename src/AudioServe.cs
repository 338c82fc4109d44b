using UnityEngine;

//서브 준비할 때 공 튕기는 소리 구현
public class AudioServe : MonoBehaviour {

	AudioClip ballBounce;	//공 튕기는 소리

	/// <summary>
	/// The counter starts at 12, so the first bounce plays 8 frames after the animation starts.
	/// </summary>
	int count = 12;
	bool isSound;

	// Use this for initialization
	void Start () {
		ballBounce = (AudioClip)Resources.Load("Sound/GamePlay/ball_bounce");
	}

	void Update () {
		//애니메이션이 재생 중이고 소리가 있을 때만
		if (animation.IsPlaying("ball_serve_ready") && isSound) {
			count ++;

			//20/60초마다
			if (count >= 20) {
				count = 0;

				AudioSource.PlayClipAtPoint(ballBounce, new Vector3(0, 0, 0), 0.3f);	//공 튕기는 소리
			}
		}
	}

	//효과음 셋팅
	void SetSound (bool sound)
	{
		isSound = sound;
	}
}
