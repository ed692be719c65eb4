/*
 * After a layer 11 collider enters the trigger, spawns the prefabs in obj one at a time at this
 * position, destroying the previous stage each time. The last stage is kept as finalObject, and
 * new triggers are blocked while it exists.
 */
using UnityEngine;

 [System.Serializable]
public class Grow : MonoBehaviour
{
	 public Transform[] obj;
	
	 public float growTime;
	
	 private Transform currentObject;
	
	 private float timer;
	
	 private int count;
	
	 private bool hasTriggered;
	
	 private Transform finalObject;
	
	virtual public void Start()
	{
        timer = growTime;
	}
	
	virtual public void Update()
	{
		if ( hasTriggered )
		{
			// Ends the run if a spawned stage was destroyed or all stages have been spawned.
			if ( ( count != 0 && currentObject == null ) || count >= obj.Length )
			{
				Reset();
				return;
			}
			
			timer += Time.deltaTime;
			
			// timer starts at growTime, so with growTime 2 the stages appear at once, then after 2
			// and 4 seconds.
			if ( timer >= growTime*( count + 1 ) && count < obj.Length )
			{
				if ( currentObject != null )
				{
					UnityEngine.Object.Destroy( currentObject.gameObject );
				}
				currentObject = ( Transform )UnityEngine.Object.Instantiate( obj[count] );
				currentObject.position = transform.position;
				count++;
				if ( count == obj.Length )
				{
					finalObject = currentObject;
				}
			}
		}
	}
	
	virtual public void OnTriggerEnter2D( Collider2D col )
	{
		if ( col.gameObject.layer == 11 && finalObject == null )
		{
			hasTriggered = true;
		}
	}
	
	virtual public void Reset()
	{
		hasTriggered = false;
		count = 0;
		timer = growTime;
		currentObject = null;
	}
	
	virtual public void OnDisable()
	{
		Reset();
	}
}
