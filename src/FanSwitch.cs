using UnityEngine;

[System.Serializable]
public class FanSwitch : MonoBehaviour
{
	public Transform checkArea;

	public virtual void Update()
	{
		// Sends ChangeDirection every frame while the animator's status is 1.
		if (((UnityEngine.Animator) ((UnityEngine.Component) ((UnityEngine.Component) this.transform).transform).GetComponent(typeof(UnityEngine.Animator))).GetInteger("status") == 1)
			((UnityEngine.Component) checkArea).SendMessage("ChangeDirection", 10);
	}
}
