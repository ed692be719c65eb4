using UnityEngine;
using Xunit;

public class SaveTest : World
{
	[Fact]
	public void SavePointWritesPlayerAndCameraThatLoadDataReadsBack()
	{
		GameObject player = Play();
		player.transform.position = new Vector3(9.5f, 5.5f, -1);
		Camera.mainCamera.transform.position = new Vector3(8, 4.8f, -10);
		Host.Frame();
		Host.Touch(Find("save"), player);
		Host.Frame();

		Assert.Equal(1, PlayerPrefs.GetInt("hasSave"));
		Camera.mainCamera.transform.position = new Vector3(0, 0, -10);
		PlayerBean saved = XML.LoadData();
		Assert.Equal(new Vector2(9.5f, 5.5f), saved.position);
		Assert.Equal(new Vector3(8, 4.8f, -10), Camera.mainCamera.transform.position);
	}
}
