/*
 * Passes press and drag events on this object to the object named "Stick Button", logging each
 * press and release.
 */
using UnityEngine;

public class StickClick : MonoBehaviour {
		
	private void OnPress(bool isDown){

		if(isDown){
			Debug.Log("마우스 다운"+Input.mousePosition);
			GameObject.Find("Stick Button")
			.SendMessage("OnPress", isDown);
		}else{
			Debug.Log ("마우스 업");
			GameObject.Find("Stick Button")
				.SendMessage("OnPress", isDown);
		}
	}

	private void OnDrag(Vector2 delta){
	
		GameObject.Find("Stick Button").SendMessage("OnDrag", delta);
	}

}
