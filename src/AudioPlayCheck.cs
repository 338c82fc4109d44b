/*
 * Logs a warning with the object's name once each time its audio starts playing, rearming only
 * after playback stops.
 */
using UnityEngine;

public class AudioPlayCheck : MonoBehaviour {
	bool one_Signal;
	
	void Update () {
		if(audio.isPlaying && one_Signal)
		{
			one_Signal = false;
			Debug.LogWarning("특수음 재생 : "+ name);
		}
		
		if(!audio.isPlaying)
		{
			one_Signal = true;
		}
	}
}
