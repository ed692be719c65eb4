/*
 * Spawns one monsterShell at this trigger while a layer-21 collider stays inside. It re-arms only
 * when that collider leaves, so staying does not spawn every physics step.
 */
using UnityEngine;
[System.Serializable]
public class BossTriggerCreate : MonoBehaviour
{
	public Transform monsterShell;
	private bool hasCreate=false;
	
	public void OnTriggerStay2D(Collider2D col)
	{
		if(!hasCreate&&col.gameObject.layer==21){
			Transform obj=Instantiate(monsterShell) as Transform;
			obj.position=transform.position;
			hasCreate=true;
		}
	}
	
	public void OnTriggerExit2D(Collider2D col)
	{
		if(col.gameObject.layer==21){
			hasCreate=false;
		}
	}
}
