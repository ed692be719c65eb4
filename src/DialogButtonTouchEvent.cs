/*
 * Text button used inside dialogs. It scales its font and offset to the screen at Start. It
 * shrinks to 90% and plays the click sound on press. On release it restores its size and runs the
 * action chosen by btnStyle.
 */
using UnityEngine;
 [System.Serializable]
public class DialogButtonTouchEvent : MonoBehaviour
{
    /// <summary>
    /// Selects which action Update runs on mouse-up.
    /// </summary>
    public ButtonType btnStyle;

    public int money;
	public Transform shop;
	private float click;
	private float normal;
	public void Start()
	{
		transform.guiText.fontSize = (int)(transform.guiText.fontSize * ScreenAdaptive.ratioWidth);
		Vector2 offset = transform.guiText.pixelOffset;
		offset.x *= ScreenAdaptive.ratioWidth;
		offset.y *= ScreenAdaptive.ratioHeight;
		transform.guiText.pixelOffset = offset;
		normal = transform.guiText.fontSize;
		// The pressed size is 90% of the scaled size; for example, a 20 pt font at ratioWidth 1.5
		// becomes 30 normal and 27 pressed.
		click = transform.guiText.fontSize / 10.0f * 9.0f;
	}
	public void Update()
	{
		// Press and release count only while the pointer is over this text.
		if(transform.guiText.HitTest(Input.mousePosition))
		{
			
		if (Input.GetMouseButtonDown(0))
		{
			transform.guiText.fontSize = (int)click;
			if(Data.audioSwitch)
				GameObject.FindGameObjectWithTag ("AudioButton").transform.audio.Play();
		}
		if (Input.GetMouseButtonUp(0))
		{
			transform.guiText.fontSize = (int)normal;
		
			if (btnStyle == ButtonType.PAY){
				Pay();
			}
			else if (btnStyle == ButtonType.BACKTOMENU){
				BackToMenu();
			}
			else if (btnStyle == ButtonType.CANCEL){
				Cancel();
			}
			else if (btnStyle == ButtonType.USE){
				UseRecover();
			}
			else if (btnStyle == ButtonType.GOTOSHOP){
				GoToShop();
			}
			else if(btnStyle == ButtonType.DONTGOTOSHOP)
			{
				if(PlayerStatus.health <= 0)
				{
					BackToMenu();
				}
				else
				Cancel();
			}
			
		}
		}
		// Restores the normal size once no finger is down and the pointer has left the text, so a
		// drag off the button doesn't leave it shrunk.
		if(Input.touchCount <= 0 && !transform.guiText.HitTest(Input.mousePosition))
		{
			transform.guiText.fontSize = (int)normal;
		}
	}
	public void Pay()
	{
		// Calls "pay" on the Android Java object, passing the current balance as a string.
		JavaData.androidJavaObject.Call("pay", Money.GetMoney() + string.Empty);
	}
	public void BackToMenu()
	{
		
		Application.LoadLevel("menu");
		// These statics outlive the scene change, so they are reset here so that the menu starts
		// with health 1 and no dialog.
		PlayerStatus.health=1;
		Dialog.dialogShow = false;
	}
	
	public void Cancel()
	{
		Dialog.dialogShow = false;
	}
	public void UseRecover()
	{
		// Spends one stored "recover" item if any are left; otherwise it leaves dialogShow set and
		// switches it to dialog 3.
		if(PlayerPrefs.GetInt("recover",0)>0)
		{
			PlayerPrefs.SetInt("recover",PlayerPrefs.GetInt("recover")-1);
			Recover();
		}
		else
			Dialog.childNum=3;
	}
	public void GoToShop()
	{
		// Opens the shop and hides the object tagged "Game"; closing the dialog lets time run
		// again.
		shop.active = true;
		GameObject.FindGameObjectWithTag("Game").active = false;
		Dialog.dialogShow=false;
	}
	/// <summary>
	/// Revives the player at health 1 and attaches the second armor's effect, loaded from Resources
	/// under "armor/", to the Player-tagged object for 5 seconds.
	/// </summary>
	public void Recover()
	{
		PlayerStatus.health=1;
		string armorPath = (Data.armors[1] as GoodsBean).path;
		GameObject recover = (GameObject)Instantiate(Resources.Load("armor/" + armorPath));
		Destroy(recover,5);
		recover.transform.position = PlayerStatus.player.position;
		Transform player = GameObject.FindGameObjectWithTag("Player").transform;
		recover.transform.parent = player;
		// The effect takes the player's scale so it matches the player's size.
		recover.transform.localScale = player.localScale;
		Dialog.dialogShow=false;
	}
}
