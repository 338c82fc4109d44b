/*
 * Runs the loading screen: Start fills localized labels and a random tip, then after 3.5 seconds
 * sends NextCamMove to the start camera and begins hiding. Update animates the dotted loading text
 * and, once hiding, narrows the background clip before enabling the skip panel.
 * GameManager.language picks ENGLISH, KOREAN, or for any other value the third set.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class Loading : MonoBehaviour {

	GameObject mainManager;
	public UIPanel backGround;
	bool hide;

	public UILabel loadingText;
	public UILabel smashText;
	public UILabel powerText;
	public UILabel robText;
	public UILabel bolleyText;
	public UILabel controlText;

	public int textCount;
	bool textChange;
	string loading;

	float alpha = 10;

	GameObject startCam;

	public GameObject skipPanel;

	void Start() {
		Tip ();

		startCam = GameObject.Find ("Start Camera");
		mainManager = GameObject.Find ("0_game_manager");
		
		if (GameManager.language == "ENGLISH") {
			loading = "LOADING";
			smashText.text = "SMASH :\nHIT!!";
			powerText.text = "POWER SHOT :\nSTRONG HIT!!";
			robText.text = "ROB :\nHIGH & LONG HIT!!";
			bolleyText.text = "VOLLEY :\nLOW & CLOSE HIT!!";
			controlText.text = "CONTROLLER :\nMOVE";
		} else if (GameManager.language == "KOREAN") {
			loading = "불러오는 중";
			smashText.text = "스매시 :\n때리기!!";
			powerText.text = "파워 샷 :\n강하게 때리기!!";
			robText.text = "로브 :\n높고 길게 때리기!!";
			bolleyText.text = "발리 :\n낮고 가깝게 때리기!!";
			controlText.text = "콘트롤러 :\n이동";
		} else {
			loading = "ローデ中";
			smashText.text = "スマッシュ :\nヒット!!";
			powerText.text = "パワーショット :\n強力なヒット!!";
			robText.text = "ローブ :\n高いとロングヒット!!";
			bolleyText.text = "バリ :\n低いと近いヒット!!";
			controlText.text = "コントローラ :\n移動";
		}
		
		textChange = true;
		
		StartCoroutine (LoadingDelay ());
	}
	
	void Tip() {
		Debug.Log ("현재 언어 : " + GameManager.language);
		//언어에 따른 팁 설정
		ArrayList txt = new ArrayList();
		TextAsset txtList = (TextAsset)Resources.Load("SettingText/Tip");
		StringReader tips = new StringReader(txtList.text);
		
		// Reads until the end of the text, where Peek returns -1; each line is a language, a bar,
		// then the tip text.
		while(tips.Peek() > 0) {
			string[] line = tips.ReadLine().Split(new char[]{'|'});
			
			if(line[0] == GameManager.language) {
				txt.Add(line[1]);
			}
		}
		
		// The upper bound is exclusive, so the index stays inside the list; the list must hold at
		// least one tip for the current language.
		int ran = Random.Range(0, txt.Count);
		
		GameObject.Find ("Tip Label").GetComponent<UILabel>().text = "[TIP] " + txt[ran].ToString();
	}

	void Update() {
		if (hide) {
			// Width falls 10 per second from 10, so the panel closes in about one second, after
			// which skipPanel is set active every frame.
			alpha -= Time.deltaTime * 10;
			if(alpha > 0) {
				backGround.clipRange = new Vector4(-1, 0, alpha, 10);
			} else {
				skipPanel.SetActive(true);
			}
		}

		// textChange is cleared here and set again only by TextDelay, so one dot step happens
		// every 0.2 seconds, cycling one, two, three dots.
		if (textChange) {
			switch(textCount) {
			case 0:
				loadingText.text = loading + " .";
				textCount = 1;
				break;
			case 1:
				loadingText.text = loading + " ..";
				textCount = 2;
				break;
			case 2:
				loadingText.text = loading + " ...";
				textCount = 0;
				break;
			}

			textChange = false;

			StartCoroutine (TextDelay ());
		}
	}

	IEnumerator LoadingDelay() {
		yield return new WaitForSeconds(3.5f);

		startCam.SendMessage ("NextCamMove");
		
		hide = true;
	}

	IEnumerator TextDelay() {
		yield return new WaitForSeconds(0.2f);
		textChange = true;
	}
}
