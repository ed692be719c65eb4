using UnityEngine;
[System.Serializable]
public class Boss : MonoBehaviour
{
	public string bossName;
	
	public void OnStart()
	{
		if(PlayerPrefs.GetInt(bossName,0)==1){
			Destroy(gameObject);
		}		
	}		
	public void OnDestroy()
	{
		// Any destruction marks the boss as beaten, including unloading the scene.
		PlayerPrefs.SetInt(bossName,1);
	}
}
