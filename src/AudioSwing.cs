/*
 * Plays racket swing and ball bounce clips loaded in Start; AudioPlay picks one by key and plays
 * it at the world origin at half volume, so Start must run before AudioPlay.
 */
using UnityEngine;

public class AudioSwing : MonoBehaviour 
{
	
	AudioClip swingNomal;	//찍기 사운드
	AudioClip swingLob;	//로빙 사운드
	AudioClip ballBounce;	//공 튕기는 소리
	
	Vector3 positionNomal = new Vector3(0, 0, 0);

	float soundVoulme = 0.5f;
		
	void Start () 
	{
		//사운드 가져옴
		swingNomal = (AudioClip)Resources.Load("Sound/GamePlay/laket_swing_nomal");
		swingLob = (AudioClip)Resources.Load("Sound/GamePlay/laket_swing_lob");
		ballBounce = (AudioClip)Resources.Load("Sound/GamePlay/ball_bounce");
	}
	
	void AudioPlay (string name)
	{
		Debug.Log("스윙 사운드 : " + name);

		// Keys are case-sensitive; any other string, such as "Lob", plays nothing.
		switch(name) {
			//서브 or 일반 치기
		case "nomal":
			AudioSource.PlayClipAtPoint(swingNomal, positionNomal, soundVoulme);
			break;
			//로빙
		case "lob":
			AudioSource.PlayClipAtPoint(swingLob, positionNomal, soundVoulme);
			break;
			//튕기기
		case "take":
			AudioSource.PlayClipAtPoint(ballBounce, positionNomal, soundVoulme);
			break;
		}
	}
}
