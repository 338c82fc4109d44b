using UnityEngine;

/// <summary>
/// Floating movement joystick on "MoveControl". A drag moves the knob within radius; while isMoving,
/// the knob's offset goes on to JoystickMove as OnJoystick, each axis within -1..1.
/// </summary>
public class JoystickFloat : MonoBehaviour {

	public bool isMoving = true;
	public Transform knob;
	public float radius = 80f;

	Vector2 offset;

	void OnDrag(Vector2 delta) {
		offset = offset + delta;
		if(offset.magnitude > radius) offset = offset * (radius / offset.magnitude);
		SetKnob();
		if(isMoving) SendMessage("OnJoystick", offset / radius);
	}

	/// <summary>
	/// A release recentres the knob and stops the player, whether or not isMoving is set.
	/// </summary>
	public void OnPress(bool isDown) {
		if(!isDown) {
			offset = Vector2.zero;
			SetKnob();
			SendMessage("OnJoystick", Vector2.zero);
		}
	}

	void SetKnob() {
		if(knob != null) knob.localPosition = new Vector3(offset.x, offset.y, knob.localPosition.z);
	}
}
