/*
 * While its Animator status is 1, sends ChangeDirection with 10 to checkArea on every frame.
 */
using UnityEngine;

[System.Serializable]
public class FanSwitch : MonoBehaviour
{
	public Transform checkArea;

	public virtual void Update()
	{
		if (((Animator) this.transform.GetComponent(typeof(Animator))).GetInteger("status") == 1)
			checkArea.SendMessage("ChangeDirection", 10);
	}
}
