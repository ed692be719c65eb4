/*
 * Releasing Escape opens dialog index 1, with a click sound, unless a dialog is already showing.
 */
using UnityEngine;
[System.Serializable]
public class BackToMenuQuickBtn : MonoBehaviour
{
	public void Update()
	{
		            // GetKeyUp fires once per release, and the dialogShow check stops the dialog
		            // from being reopened while it is open.
		            if (Input.GetKeyUp(KeyCode.Escape) && !Dialog.dialogShow)
            {
				if(Data.audioSwitch)
					GameObject.FindGameObjectWithTag ("AudioButton").transform.audio.Play();
				Dialog.childNum=1;
                Dialog.dialogShow = true;
            }
		
	}
}
