/*
 * When a particle hits a layer 9 object, spawns a BloodSplatterPrefab at its position and, half a
 * second later, takes one point from PlayerStatus.health.
 */
using System.Collections;
using UnityEngine;

 [System.Serializable]
public class ParticleCollide : MonoBehaviour
{
	virtual public IEnumerator OnParticleCollision( GameObject other )
	{
		if ( other.layer == 9 )
		{
			GameObject blood = ( GameObject )UnityEngine.Object.Instantiate( Resources.Load( "BloodSplatterPrefab" ) );
			blood.transform.position = other.transform.position;
			yield return new WaitForSeconds( 0.5f );
			PlayerStatus.health--;
		}
	}
}
