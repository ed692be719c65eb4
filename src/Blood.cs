/*
 * Each frame, sets this bar's y scale to the boss's remaining fraction of the blood read on
 * enable, e.g. 30 of 120 gives 0.25. The scale is 0 with no boss or no blood left.
 */
using UnityEngine;
[System.Serializable]
public class Blood : MonoBehaviour
{
	public Transform boss;
	private int totalBlood;
	private int currentBlood;
	
	public void OnEnable ()
	{
		if(boss!=null){
			totalBlood=(boss.GetComponent("Monsters") as Monsters).blood;
		}
	}
	public void Update ()
	{
		Vector3 scale=transform.localScale;
		if(boss!=null){
			currentBlood=(boss.GetComponent("Monsters") as Monsters).blood;
			if(currentBlood>0){
				float scl=(currentBlood/1f)/totalBlood;
				scale.y=scl;
			}else{
				scale.y=0;
			}
		}else{
			scale.y=0;
		}
		transform.localScale=scale;
	}
}
