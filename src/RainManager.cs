/*
 * Spawns falling rain or snow copies from a prefab loaded from Resources. StartRain or CreateSnow
 * loads the prefab into rainBox and sets goWeather. After that, Update clones rainBox every
 * delayTime ticks and gives each clone a RainDown with downSpeed. rainBox itself never gets a
 * RainDown, so it stays at y 40 as the template.
 */
using UnityEngine;

public class RainManager : MonoBehaviour {

	GameObject rainBox;
	GameObject ma_Network;
	float delayTime;
	float timer = 0;
	float downSpeed;
	public Texture rain;
	public Texture snow;
	bool isMulti = false;
	string controlPlayer;

	string goWeather = string.Empty;

	void Awake(){
		ma_Network=GameObject.Find ("NetworkManager");
		}

	// Update is called once per frame
	void Update () {
		if(goWeather =="rain" || goWeather =="snow"){

		// The timer grows by 60 per second, so a delayTime of 60 (rain) means one clone per second
		// and 120 (snow) means one every two seconds.
		timer+=Time.deltaTime*60;
		if(timer>=delayTime){
			timer=0;

			GameObject go = Instantiate(rainBox) as GameObject; 
			go.name = rainBox.name;
			go.AddComponent<RainDown>();
			go.SendMessage("SetRainDownSpeed",downSpeed); 

		}
		}
	}
	void SetMulti(){
		isMulti = true;
		}
	
	void SetPlayer(string playerName){
		controlPlayer = playerName;
		}

	void CreateRain(){
		Debug.Log("(weather)비 만들기");

		// Random.Range with ints excludes its upper bound, so smallWeather is 0–9 and overWeather
		// is 6 or 7. Rain therefore starts for 7–9 (30%) when overWeather is 6, or for 8–9 (20%)
		// when it is 7.
		int smallWeather = Random.Range(0,10);

		int overWeather =Random.Range(6,8);
		if(smallWeather>overWeather){

			if(isMulti){
			ma_Network.SendMessage("StartRain");
			}
			StartRain();
			}
		}
	
	void StartRain(){
		downSpeed = 20f;
		delayTime = 60f;
		
		GameObject myRain = (GameObject)Resources.Load("Prefab/GamePlay/Weather/rain");
		rainBox = Instantiate(myRain) as GameObject;
		rainBox.transform.position = new Vector3(0, 40, 0);
		// Any controlPlayer value other than "1P", including an unset one, turns the weather 180
		// degrees around y.
		if(controlPlayer =="1P"){
			rainBox.transform.eulerAngles = new Vector3(0, 0, 0);
		}else{
			rainBox.transform.eulerAngles = new Vector3(0, 180, 0);
			}
		
		goWeather = "rain";
		}
	void CreateSnow(){
		Debug.Log("(weather)눈 만들기");
		downSpeed = 3f;
		delayTime = 120f;
		
		GameObject mySnow = (GameObject)Resources.Load("Prefab/GamePlay/Weather/snow");
		rainBox = Instantiate(mySnow) as GameObject;
		rainBox.transform.position = new Vector3(0, 40, 0);
		if(controlPlayer =="1P"){
			rainBox.transform.eulerAngles = new Vector3(0, 0, 0);
		}else{
			rainBox.transform.eulerAngles = new Vector3(0, 180, 0);
			}

		// Snow begins with three clones already placed at y 10, 20 and 30, so the screen is not
		// empty before the first timed clone.
		for(int i =1 ; i<4;i++){
			GameObject go = Instantiate(rainBox) as GameObject; 
			go.name = rainBox.name;
			go.transform.position = new Vector3(0, i*10, 0);
			go.AddComponent<RainDown>();
			go.SendMessage("SetRainDownSpeed",downSpeed); 
			}
		
		goWeather = "snow";
		
		}
		
	
}
