using UnityEngine;
[System.Serializable]
public class Boss : MonoBehaviour
{
	public string bossName;
	private bool beaten;
	
	public void Start()
	{
		if(PlayerPrefs.GetInt(bossName,0)==1){
			Destroy(gameObject);
		}		
	}		
	public void Update()
	{
		// Read here: Monsters.OnDisable restores the blood before OnDestroy runs.
		beaten=(GetComponent("Monsters") as Monsters).blood<=0;
	}
	public void OnDestroy()
	{
		// Only a boss killed to 0 blood is marked as beaten, not one left when the scene unloads.
		if(beaten)
			PlayerPrefs.SetInt(bossName,1);
	}
}
