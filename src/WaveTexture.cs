/*
 * Animates a beach wave by swapping the material's texture in the order wave1, wave2, wave3,
 * wave2, wave1 and so on, bouncing at both ends.
 */
using UnityEngine;

public class WaveTexture : MonoBehaviour {

	Texture wave1;
	Texture wave2;
	Texture wave3;
	Texture wave4;
	
	Texture waveMain;
	
	float timer;
	int waveCount;
	bool waveFront;
	int changeTime = 20;
	
	void Start () {
		wave1 = (Texture)Resources.Load("Prefab/GamePlay/Texture/BG_Beach/wave1");
		wave2 = (Texture)Resources.Load("Prefab/GamePlay/Texture/BG_Beach/wave2");
		wave3 = (Texture)Resources.Load("Prefab/GamePlay/Texture/BG_Beach/wave3");
		
		renderer.material.mainTexture = wave1;
		
		timer =0;
		waveCount = 1;
		waveFront = true;
	}
	
	// Update is called once per frame
	void Update () {
		// The timer is scaled by 60, so with changeTime 20 the texture changes about every third
		// of a second.
		timer+=Time.deltaTime*60;
		if(timer >changeTime){
			timer=0;
			if(waveFront){
				waveCount++;

				if(waveCount >= 3){
					waveFront = false;
					waveCount = 3;
				}

			}else if(!waveFront){
				waveCount--;

				if(waveCount <= 1){
					waveFront = true;
					waveCount = 1;
				}

				}
			switch(waveCount){
			case 1 :
				waveMain = wave1;
				break;
			case 2 :
				waveMain = wave2;
				break;
			case 3 :
				waveMain = wave3;
				break;
			}
			renderer.material.mainTexture = waveMain;
			
		}
	}
}
