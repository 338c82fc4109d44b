/*
 * Animates a ghost quad in two ways. It cycles through four loaded textures as a flipbook, and it
 * bobs vertically around its starting height. Start must run first to load the textures and record
 * the base y that Update offsets from.
 */
using UnityEngine;

public class Ghost01 : MonoBehaviour {
	
	bool isUp;
	float positionY;
	float startPositionY;
	
	Texture ghost1;
	Texture ghost2;
	Texture ghost3;
	Texture ghost4;
	Texture ghostMain;
	
	float timer;
	int ghostCount;
	/// <summary>
	/// changeTime is in timer units, which count frames at 60 fps. With a value of 5, a frame swap
	/// happens roughly every 6 frames.
	/// </summary>
	int changeTime = 5;
	
	void Start () {
		isUp = false;
		startPositionY = transform.position.y;
		positionY = 0;
		ghostCount = 1;
		
		ghost1 = (Texture)Resources.Load("Prefab/GamePlay/Texture/BG_Cemetery/ghost2_1");
		ghost2 = (Texture)Resources.Load("Prefab/GamePlay/Texture/BG_Cemetery/ghost2_2");
		ghost3 = (Texture)Resources.Load("Prefab/GamePlay/Texture/BG_Cemetery/ghost2_3");
		ghost4 = (Texture)Resources.Load("Prefab/GamePlay/Texture/BG_Cemetery/ghost2_4");
		
		// ghostCount starts at 1 to match this texture, so the first swap shows ghost2.
		renderer.material.mainTexture=ghost1;
	}
	
	void Update () {
		// deltaTime*60 makes the timer advance by about 1 per frame at 60 fps, whatever the real
		// frame rate.
		timer += Time.deltaTime*60;
		if(timer > changeTime)
		{
			timer = 0;
			ghostCount++;
			// Wraps the count 4 back to 1, giving the order 1,2,3,4,1.
			if(ghostCount > 4) { ghostCount = 1; }
			
			switch(ghostCount)
			{
			case 1:
				ghostMain = ghost1;
				break;
			case 2:
				ghostMain = ghost2;
				break;
			case 3:
				ghostMain = ghost3;
				break;
			case 4:
				ghostMain = ghost4;
				break;
			}
			
			renderer.material.mainTexture= ghostMain;
		}
		
		// positionY moves at 1 unit per second between about -0.5 and 0.5. With isUp false it
		// starts by moving down, so each half swing takes about one second.
		if(isUp)
		{
			positionY += Time.deltaTime;
			if(positionY > 0.5f) { isUp = false; }
		}
		else
		{
			positionY -= Time.deltaTime;
			if(positionY < -0.5f) { isUp = true; }
		}
		// Unlike the fog scripts, the offset is applied to the recorded start y, so the bob stays
		// centred on the original height.
		transform.position = new Vector3(transform.position.x,startPositionY+positionY,transform.position.z);
	}
}
