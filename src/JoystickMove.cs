/*
 * Forwards joystick deltas to the PlayerControl on a shared static player.
 */
using UnityEngine;

public class JoystickMove : MonoBehaviour {

	public static GameObject player;

	void OnJoystick(Vector2 delta) {
		player.GetComponent<PlayerControl>().StickMove(delta.x, delta.y);
	}
}
