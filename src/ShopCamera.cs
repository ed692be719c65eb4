using UnityEngine;

[System.Serializable]
public class ShopCamera : MonoBehaviour
{
	public virtual void OnEnable()
	{
		((Component) this).gameObject.camera.aspect = 5/3f;
	}
}
