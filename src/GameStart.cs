/*
 * Creates the save folder under the persistent data path if it is missing, and sets
 * GameManager.isFirst by whether Player.xml is there. The first EndAni call waits three seconds,
 * clears isShow and hides the logo panel; the next EndAni call loads MainMenu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
public class GameStart : MonoBehaviour {
	bool isShow =true;//타이틀 노출 여부

	void Awake()
	{

		GameManager.saveDirectory = Application.persistentDataPath+"/save/";
		if(Directory.Exists(GameManager.saveDirectory) == false)
		{
			Directory.CreateDirectory(GameManager.saveDirectory);
		}
		if(File.Exists(GameManager.saveDirectory+"Player.xml")) //첫 실행시 
		{
			GameManager.isFirst = false; 
		}
		else
		{
			GameManager.isFirst = true;
		}
	}

	//------------------------------------------------
	IEnumerator StartDelay() //3초뒤 타이틀 종료
	{
		yield return new WaitForSeconds(3);
		isShow = false;
		GameObject.Find("Panel(Logo)").animation.Play("HideSprite");
	}
	
	void EndAni()
	{

		if(isShow) {
			StartCoroutine(StartDelay());
		}
		else
		{
			NextScene();
		}
		
	}
	
	void NextScene()
	{
		
		Application.LoadLevel("MainMenu");
	}
}
