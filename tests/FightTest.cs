/*
 * Fights a boss scene, with a two-blood boss and a health bar pointed at it, by touching the boss
 * with stone shells made from the resource prefab. It then checks the bar, the level change and
 * whether the boss is remembered as beaten.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 15: shells against monsters, the boss bar, success and a beaten boss.</summary>
public class FightTest : World
{
	GameObject boss;

	public FightTest()
	{
		// The builder reassigns boss each time the scene loads, so after a reload the field names
		// the new boss.
		Host.Scene("boss", () =>
		{
			Make("Main Camera", 0, typeof(Camera)).tag = "MainCamera";
			boss = Make("boss", 11, typeof(BoxCollider2D), typeof(Monsters), typeof(Boss), typeof(Success));
			boss.GetComponent<Monsters>().blood = 2;
			boss.GetComponent<Boss>().bossName = "dragon";
			Make("bar", 0, typeof(Blood)).GetComponent<Blood>().boss = boss.transform;
		});
		Host.Load("boss");
		Host.Frame();
	}

	static GameObject Shoot(GameObject target, HitStyle style = HitStyle.FIXED, int hit = 1)
	{
		GameObject shell = null;
		Host.Build(() =>
		{
			shell = (GameObject) Object.Instantiate(Resources.Load("shell/stone"));
			shell.GetComponent<Shell>().hitStyle = style;
			shell.GetComponent<Shell>().hit = hit;
		});
		Host.Touch(shell, target);
		Host.Frame();
		return shell;
	}

	[Fact]
	public void ABossKilledByShellsStaysBeaten()
	{
		Shoot(boss);
		// One shell of hit 1 leaves 1 of 2 blood, so the bar's height falls to 0.5.
		Assert.Equal(0.5f, Find("bar").transform.localScale.y);
		Shoot(boss);

		Assert.Equal("success", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("dragon"));
		Host.Load("boss");
		Host.Frame();
		Assert.Null(Find("boss"));
	}

	[Fact]
	public void ABossLeftAliveComesBack()
	{
		Shoot(boss);
		Host.Load("boss");
		Host.Frame();

		Assert.Equal(0, PlayerPrefs.GetInt("dragon"));
		Assert.NotNull(Find("boss"));
		Assert.Equal(2, boss.GetComponent<Monsters>().blood);
	}

	[Fact]
	public void ShellsHitByTheirStyleAndSurviveOnlyLayer20()
	{
		Assert.True(Shoot(boss, HitStyle.RANDOM, 1) == null);
		Assert.Equal(2, boss.GetComponent<Monsters>().blood);
		Assert.True(Shoot(Make("bouncer", 20, typeof(BoxCollider2D))) != null);
	}
}
