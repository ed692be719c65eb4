/*
 * Spins this object around z at speed degrees per second. Inside FixedUpdate, deltaTime is the
 * fixed step, so speed 100 with a 0.02 step adds 2 degrees each step.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TurnRound : MonoBehaviour
{
	public float speed;
	
	public TurnRound()
	{
		speed = 100;
	}
	
	public void FixedUpdate()
	{
		Vector3 angles = this.transform.eulerAngles;
		angles.z = this.transform.eulerAngles.z + Time.deltaTime * speed;
		this.transform.eulerAngles = angles;
	}
}
