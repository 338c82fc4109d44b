/*
 * Keeps this shadow flat on the ground under the player object found under its own parent,
 * following x and z.
 */
using UnityEngine;

public class PlayerShadow : MonoBehaviour {

	GameObject parentObj;

	private void Start () {
		Debug.Log ("오브젝트 상위 : "+transform.parent.name);
		
		//자신의 상위 
		parentObj = transform.parent.Find ("player_D/player").gameObject;
	}
	private void Update () {
		transform.position = new Vector3 (parentObj.transform.position.x, 0.01f, parentObj.transform.position.z);
	}
}
