/*
 * Each frame, shows only the tip whose index equals status and hides the rest. It also sets obj's
 * Animator integer "status" to status truncated.
 */
using UnityEngine;
[System.Serializable]
public class HelpChangeStatus : MonoBehaviour
{
	public float status=0f;
	public Transform obj;
	public Transform[] tips;
	public void Update ()
	{
		for(int i=0;i<tips.Length;i++){
			if(i==status){
				tips[i].active=true;
			}else{
				tips[i].active=false;
			}
		}
		(obj.GetComponent(typeof(Animator)) as Animator).SetInteger("status",(int)status);
	}
}
