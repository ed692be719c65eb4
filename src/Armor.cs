/*
 * Pins PlayerStatus.health at 99 every frame while this object exists and drops it to 1 when
 * destroyed; its audio follows Data.audioSwitch.
 */
using UnityEngine;

[System.Serializable]
public class Armor : MonoBehaviour {
	public virtual void Awake()
	{
		if (Data.audioSwitch)
			((AudioSource) transform.GetComponent(typeof(AudioSource))).enabled = true;
		else
			((AudioSource) transform.GetComponent(typeof(AudioSource))).enabled = false;
	}

	public virtual void Update()
	{
		PlayerStatus.health = 99;
	}

	/// <summary>
	/// Delayed self-removal, reached by PlayerStatus.DestroyArmor through SendMessage("Destroy",
	/// duration).
	/// </summary>
	public virtual void Destroy(float time)
	{
		UnityEngine.Object.Destroy(gameObject, time);
	}

	public virtual void OnDestroy()
	{
		PlayerStatus.health = 1;
	}
}
