/*
 * Toggles the shared sound flag on click: the object's own AudioSource is paused or played to
 * match, and its sprite is drawn at full alpha when sound is on and at 0.3 alpha when off.
 */
using UnityEngine;
[System.Serializable]
public class AudioControl : MonoBehaviour
{
    public void Awake()
	{
		// Pausing on both Awake and OnEnable keeps the source silent whenever this object appears
		// while sound is off.
		if(!Data.audioSwitch)
			this.audio.Pause();
		
	}
	public void OnEnable()
	{
		if(!Data.audioSwitch)
			this.audio.Pause();
	}
	public void OnMouseDown()
	{
	
		if(Data.audioSwitch)
		{
			Data.audioSwitch=false;
			this.audio.Pause();
			
		}
		else 
		{
			Data.audioSwitch=true;
			this.audio.Play();
		}
		
	}
	public void Update()
	{
		if(Data.audioSwitch)
		{
			Color color = (transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
			color.a = 1;
			(transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = color;
		}
		else 
		{
			Color color = (transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
			color.a = 0.3f;
			(transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = color;
		}
		
	}
}
