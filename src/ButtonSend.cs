/*
 * Forwards presses of the object to ButtonClick.Click by its name; the SMASH, VALLEY, LOB and
 * SKILL buttons fire on press down and all others on release. A press that ends a drag is dropped
 * and clears the drag flag.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class ButtonSend : MonoBehaviour
{
	private bool isDrag;

	private void OnDrag()
	{
		Debug.Log("드래그 중");
		this.isDrag = true;
	}

	private void OnPress(bool isDown)
	{
		Debug.Log("버튼 클릭 : " + base.name + " / " + isDown);
		if (!this.isDrag)
		{
			if (base.name != "SMASH Button" && base.name != "VALLEY Button" && base.name != "LOB Button" && base.name != "SKILL Button(ON)")
			{
				if (!isDown)
				{
					ButtonClick.Click(base.name);
				}
			}
			else if (isDown)
			{
				ButtonClick.Click(base.name);
			}
		}
		else
		{
			this.isDrag = false;
		}
	}

}
