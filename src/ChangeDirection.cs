/*
 * While a layer 9 collider stays inside this trigger, the TurnRound on obj runs at speed; on exit
 * it goes back to the speed read at Start.
 */
using UnityEngine;

 [System.Serializable]
public class ChangeDirection : MonoBehaviour
{
	 public Transform obj;
	
	 public float speed;
	
	 private bool isTriggering = true;
	
	 private float speedTemp;
	
	virtual public void Start()
	{
		speedTemp = ( ( TurnRound )obj.gameObject.GetComponent( typeof( TurnRound ) ) ).speed;
	}
	
	virtual public void OnTriggerEnter2D( Collider2D col )
	{
		if ( col.gameObject.layer == 9 && isTriggering )
		{
			( ( TurnRound )obj.gameObject.GetComponent( typeof( TurnRound ) ) ).speed = speed;
			// Blocks repeated overrides until an exit re-arms it.
			isTriggering = false;
		}
	}
	
	virtual public void OnTriggerExit2D( Collider2D col )
	{
		if ( col.gameObject.layer == 9 )
		{
			isTriggering = true;
			( ( TurnRound )obj.gameObject.GetComponent( typeof( TurnRound ) ) ).speed = speedTemp;
		}
	}
}
