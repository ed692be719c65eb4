/*
 * Loads the success scene once this object's Monsters blood is zero or below.
 */
using UnityEngine;

[System.Serializable]
public class Success : MonoBehaviour {
	public virtual void Update()
	{
        if (((Monsters) transform.GetComponent(typeof(Monsters))).blood <= 0 )
            Application.LoadLevel("success");
	}
}
