/*
 * Holds shared player state in statics: health, the animation status, and the PlayerBean loaded in
 * Awake from the initial XML or saved data depending on the style preference. Each frame it copies
 * the transform position back into player, passes status to the child Animator and, when health is
 * 0 or less, opens dialog 2 once. It also spawns, replaces and schedules removal of the armor
 * child.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerStatus : MonoBehaviour
{
	public static int health = 1;
	public static int status;
	public static PlayerBean player;
	private GameObject armor;
	private string armorPath;

	public virtual void Awake()
	{
		if (PlayerPrefs.GetInt("style", 0) == 0)
			player = XML.LoadDataFromXML("Data/init");
		else
			player = XML.LoadData();
		health = 1;
	}

	public virtual void Start()
	{
		// Takes the position from the loaded data, then forces z to -1.
		transform.position = player.position;
		Vector3 position = transform.position;
		position.z = -1;
		transform.position = position;
		// Sets the PlayerPrefs entry for the first shell's path to 1.
		PlayerPrefs.SetInt((Data.shells[0] as GoodsBean).path, 1);
		transform.GetChild(0).GetChild(0).SendMessage("GetTool", player.tool);
		// Only armor 0 is spawned at start.
		if (player.armorNum == 0) this.SetArmor();
	}

	public virtual void Update()
	{
		player.position = transform.position;
		((Animator) gameObject.GetComponentInChildren(typeof(Animator))).SetInteger("status", status);
		if (health <= 0 && !Dialog.dialogShow)
		{
			Dialog.childNum = 2;
			Dialog.dialogShow = true;
		}
	}

	public virtual void OnDestroy()
	{
		// Time.timeScale is global, so resetting it keeps a paused state from carrying into the
		// next scene.
		Time.timeScale = 1;
		GC.Collect();
	}

	public virtual void SetArmor()
	{
		// Removes any previous armor before loading the one for armorNum; -1 leaves the player
		// without armor.
		if (this.armor != null) Destroy(this.armor, 0);
		if (player.armorNum != -1)
		{
			armorPath = (Data.armors[player.armorNum] as GoodsBean).path;
			armor = (GameObject) Instantiate(Resources.Load("armor/" + armorPath));
			armor.transform.position = transform.position;
			armor.transform.parent = transform;
			armor.transform.localScale = transform.localScale;
		}
	}

	public virtual void DestroyArmor()
	{
		if (player.armorNum != 0 && player.armorNum != -1)
		{
			// Armor 0 and -1 are excluded; otherwise the armor removes itself after its duration
			// and its PlayerPrefs count drops by one.
			armor.SendMessage("Destroy", (Data.armors[player.armorNum] as GoodsBean).duration);
			int value = PlayerPrefs.GetInt((Data.armors[player.armorNum] as GoodsBean).path);
			PlayerPrefs.SetInt((Data.armors[player.armorNum] as GoodsBean).path, value - 1);
		}
	}
}
