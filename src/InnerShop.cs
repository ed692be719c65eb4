/*
 * Whenever this component is enabled, resets time scale to 1 and clears Dialog.dialogShow.
 */
using UnityEngine;

[System.Serializable]
public class InnerShop : MonoBehaviour {
	public virtual void OnEnable()
	{
		Time.timeScale = 1;
		Dialog.dialogShow = false;
	}
}
