/*
 * Maps direction codes to unit vectors or random spreads, and to a point one renderer size away
 * from an object.
 */
using UnityEngine;
[System.Serializable]
public class VectorUtil : MonoBehaviour
{
	public static Vector2 getDirectionVector(int direction){
		switch(direction){
			case 0:
			return -Vector2.right;
			case 1:
			return Vector2.right;
			case 2:
			return Vector2.up;
			case 3:
			return -Vector2.up;
			case 4:
			// The integer Random.Range excludes its max, so x is -0.5 to 0.1 and y is -0.5 to 0.4,
			// both in 0.1 steps.
			return new Vector2(Random.Range(-5,2)*0.1f,Random.Range(-5,5)*0.1f);
			case 5:
			return new Vector2(Random.Range(5,2)*0.1f,Random.Range(-5,5)*0.1f);
			case 6:
			return new Vector2(Random.Range(-5,5)*0.1f,Random.Range(5,2)*0.1f);
			case 7:
			return new Vector2(Random.Range(-5,5)*0.1f,Random.Range(-5,2)*0.1f);
			case 8:
			return new Vector2(-1,1);
			default:
			return new Vector2();
		}
	}
	public static Vector2 getMoveEndPositionVector(int direction,Transform obj){
		switch(direction){
			case 0:
			// Codes 0 and 1 step left and right by the renderer's width. Codes 2 and 3 here step
			// down and up, the reverse of getDirectionVector; other codes give zero.
			return new Vector2(obj.position.x-obj.gameObject.renderer.bounds.size.x,obj.position.y);
			case 1:
			return new Vector2(obj.position.x+obj.gameObject.renderer.bounds.size.x,obj.position.y);
			case 2:
			return new Vector2(obj.position.x,obj.position.y-obj.gameObject.renderer.bounds.size.y);
			case 3:
			return new Vector2(obj.position.x,obj.position.y+obj.gameObject.renderer.bounds.size.y);
			default:
			return new Vector2();
		}
	}
}
