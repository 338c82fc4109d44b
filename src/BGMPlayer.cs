using UnityEngine;

//BGM 플레이어
public class BGMPlayer : MonoBehaviour {

	//BGM 설정(Main Menu)
	void SetBGM (string bgmName)
	{
		//BGM 데이터
		AudioClip bgm = (AudioClip)Resources.Load("Sound/GamePlay/" + bgmName);
		audio.clip = bgm;
		audio.Play ();
	}

	//BGM 끄기(Main Menu)
	void BGMOFF ()
	{
		audio.Stop();
	}
}
