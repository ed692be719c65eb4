/*
 * Enables or disables this button according to the saved "hasSave" flag.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Continue : MonoBehaviour
{
	public void Start()
	{
		// With no save, the collider is turned off so clicks are ignored and the sprite is faded
		// to 0.3 alpha; otherwise the button is clickable and fully opaque.
		if (PlayerPrefs.GetInt("hasSave", 0) == 0)
		{
			this.transform.collider2D.enabled = false;
			Color fadedColor = (this.transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
			fadedColor.a = 0.3f;
			(this.transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = fadedColor;
		}
		else
		{
			this.transform.collider2D.enabled = true;
			Color solidColor = (this.transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
			solidColor.a = 1;
			(this.transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = solidColor;
		}
	}
}
