/*
 * Fades a dialog's textures and texts from transparent to opaque over 20 frames when it is
 * enabled, then freezes game time. It switches itself off once Dialog no longer selects its index.
 */
using UnityEngine;
[System.Serializable]
public class DialogFadeIn : MonoBehaviour
{
	
	public Transform[] texture;
	public Transform[] text;
	
	/// <summary>
	/// Index of this dialog in Dialog.dialogs, compared against Dialog.childNum.
	/// </summary>
	public int dialogNum;
	private float time;
	private int times;
	public void OnEnable()
	{
		for(int i = 0;i < texture.Length;i ++)
		{
			
			Color color = texture[i].guiTexture.color;
			color.a = 0;
			texture[i].guiTexture.color = color;
				
		}
		for(int i = 0;i < text.Length;i ++)
		{
			
			Color color = text[i].guiText.color;
			color.a = 0;
			text[i].guiText.color = color;
		}
		// Restarts the fade-frame counter each time the dialog is shown.
		times = 0;
	}
	public void Update()
	{
		// Adding 0.05 per frame for 20 frames takes alpha from 0 to 1.0; only after that does
		// timeScale drop to 0, so the fade itself isn't frozen.
		if(times < 20)
		{
		for(int  i = 0;i < texture.Length;i ++)
		{
			
			Color color = texture[i].guiTexture.color;
			color.a += 0.05f;
			texture[i].guiTexture.color = color;
				
		}
		for(int  i = 0;i < text.Length;i ++)
		{
			
			Color color = text[i].guiText.color;
			color.a += 0.05f;
			text[i].guiText.color = color;
		}
		times ++;
		}else Time.timeScale = 0;
		
		// Deactivating here is what closes the dialog, because Dialog only ever activates.
		if(!Dialog.dialogShow || (Dialog.dialogShow && Dialog.childNum != dialogNum))
		{
			transform.active = false;
		}
		
	}
}
