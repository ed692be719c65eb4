/*
 * Fades the sprite's alpha while the shared static trigger is set, and restores full opacity
 * whenever it is cleared.
 */
using UnityEngine;

[System.Serializable]
public class Disappear : MonoBehaviour {
    public float totalTime;
    private float step;
    [System.NonSerialized]
    public static bool trigger;

    public Disappear() {
        totalTime = 3;
    }

    public virtual void Start() {
        // Alpha drop per frame, assuming 60 frames a second: totalTime 3 gives 1/180, so a full
        // fade takes 180 frames.
        step = 1.0f / (totalTime * 60);
    }

    public virtual void Update() {
        SpriteRenderer spriteRenderer = (SpriteRenderer) this.transform.GetComponent(typeof(SpriteRenderer));
        Color color = spriteRenderer.color;
        if (trigger) {
            color.a -= step;
        } else {
            color.a = 1;
        }
        spriteRenderer.color = color;
    }
}
