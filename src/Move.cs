/*
 * Ping-pongs the object between startPosition and endPosition, each leg taking about 1/speed
 * seconds.
 */
using UnityEngine;

[System.Serializable]
public class Move : MonoBehaviour {
    public Vector2 startPosition;
    public Vector2 endPosition;
    public float speed;
    private float timer;
    private bool moveDirectionFlag;

    public Move() {
        speed = 10;
    }

    public virtual void Update() {
        timer += Time.deltaTime * speed;
        // On the frame timer reaches 1 the position is not updated; the timer restarts and the
        // direction flips.
        if (timer < 1) {
            if (moveDirectionFlag)
                this.transform.position = Vector2.Lerp(startPosition, endPosition, timer);
            else
                this.transform.position = Vector2.Lerp(endPosition, startPosition, timer);
        } else {
            timer = 0;
            moveDirectionFlag = !moveDirectionFlag;
        }
    }

    /// <summary>
    /// Without this, moveDirectionFlag starts false and the first leg runs from endPosition to
    /// startPosition.
    /// </summary>
    public virtual void Reset() {
        timer = 0;
        moveDirectionFlag = true;
    }
}
