/*
 * Checks the saved game data. A new game and a continued one each set up the player from their own
 * source. Continue stays disabled while there is no save, only the player at the save point writes
 * one, and the shell and armor catalogs load in file order.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1, 2, 9 and 13: new game, continue, the catalogs and the save point.</summary>
public class GameDataTest : World
{
	[Fact]
	public void NewGameStartsThePlayerFromTheInitData()
	{
		// Style is set to 1 first so the test shows a new game resetting it to 0.
		PlayerPrefs.SetInt("style", 1);
		// A device locale with a comma as decimal separator reads the same data.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		GameObject player = Play("new");
		// The culture is put back at once, so the asserts and later tests run with invariant
		// formatting.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

		Assert.Equal("game", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("style"));
		Assert.Equal(new Vector3(-3, -0.3f, -1), player.transform.position);
		Assert.Equal(new[] { -1, 0, -1 }, new[] { PlayerStatus.player.tool, PlayerStatus.player.shellNum, PlayerStatus.player.armorNum });
		Assert.Equal(1, PlayerPrefs.GetInt("stone"));
		Assert.DoesNotContain(Find("Tools").GetComponent<Tools>().tools, t => t.active);
	}

	[Fact]
	public void ContinueIsDisabledWithoutASave()
	{
		Host.Load("menu");
		Host.Frame();
		GameObject button = Find("continue");
		Host.Click(button);

		Assert.False(button.GetComponent<Collider2D>().enabled);
		Assert.Equal(0.3f, button.GetComponent<SpriteRenderer>().color.a);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void SavePointWritesTheSaveThatContinueLoads()
	{
		GameObject player = Play();
		player.transform.position = new Vector3(9.5f, 5.5f, -1);
		Camera.mainCamera.transform.position = new Vector3(8, 4.8f, -10);
		PlayerStatus.player.tool = 1;
		Host.Frame();
		// A monster touching the save point must not write a save; only the player's touch does.
		Host.Touch(Find("monster"), Find("save"));
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("hasSave"));
		Host.Touch(Find("save"), player);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("hasSave"));

		player = Play("continue");
		// The continued game comes back with style 1, the saved player and camera positions, and
		// tool 1 shown as the umbrella.
		Assert.Equal(1, PlayerPrefs.GetInt("style"));
		Assert.Equal(new Vector3(9.5f, 5.5f, -1), player.transform.position);
		Assert.Equal(new Vector3(8, 4.8f, -10), Camera.mainCamera.transform.position);
		Assert.True(Find("umbrella").active);
	}

	[Fact]
	public void DataLoadsTheCatalogsInFileOrder()
	{
		Host.Load("menu");
		Assert.Equal(new[] { "stone", "fire", "ice" }, Data.shells.Cast<GoodsBean>().Select(g => g.path));
		Assert.Equal(new[] { 0, 50, 120 }, Data.shells.Cast<GoodsBean>().Select(g => g.price));
		Assert.Equal(new[] { "forever", "shield" }, Data.armors.Cast<GoodsBean>().Select(g => g.path));
		Assert.Equal(new[] { 0, 10 }, Data.armors.Cast<GoodsBean>().Select(g => g.duration));
	}
}
