/*
 * Drives the death dialog, the in-play shop and the menu shop through the running scenes, then
 * checks what they leave in PlayerPrefs, Time.timeScale, Money and the GUI texts. Dead brings a
 * game to the point where the death dialog has shown, and the tests go on from there. GUI buttons
 * are pressed with Tap and collider buttons with Host.Click. Frames are stepped wherever a change
 * takes effect on the next update.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 18 to 21: dialogs, the shop in play and on its own, and the payment callbacks.</summary>
public class DialogShopTest : World
{
	static void Tap(string name) { Host.Tap(Find(name).GetComponent<GUIElement>()); }

	/// <summary>
	/// Twenty-five frames after health reaches 0 are enough for the dialog to fade in fully, which
	/// the first test checks through the title's alpha.
	/// </summary>
	static void Dead()
	{
		Play();
		PlayerStatus.health = 0;
		Host.Frames(25);
	}

	[Fact]
	public void DeathDialogFadesInPausesAndUsesARecoverItem()
	{
		Dead();
		Assert.True(Find("dialog2").active);
		Assert.Equal(1f, Find("title2").GetComponent<GUIText>().color.a, 3);
		Assert.Equal(0, Time.timeScale);

		Tap("use2");
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("recover"));
		Assert.Equal(new[] { 1f, 99 }, new[] { Time.timeScale, PlayerStatus.health });
		Assert.False(Find("dialog2").active);
		Host.Frames(250);
		Assert.Equal(1, PlayerStatus.health);
	}

	[Fact]
	public void DialogButtonsTakeTheirOwnBranches()
	{
		Dead();
		// With no recover items left, use2 opens dialog3 in place of using one.
		PlayerPrefs.SetInt("recover", 0);
		Tap("use2");
		Host.Frame();
		Assert.True(Find("dialog3").active && !Find("dialog2").active);
		PlayerStatus.health = 1;
		Tap("cancel3");
		Assert.False(Dialog.dialogShow);

		// Dialog 0 is opened by hand here, and the pay(100) its button sends is the second call
		// recorded on the Java object.
		Dialog.childNum = 0;
		Dialog.dialogShow = true;
		Host.Frame();
		Tap("pay0");
		Assert.Equal("pay(100)", AndroidJavaObject.calls[1]);
		Tap("close");
		Assert.False(Dialog.dialogShow);

		PlayerStatus.health = 0;
		Host.Frames(2);
		Tap("dontgotoshop2");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1, PlayerStatus.health);
	}

	[Fact]
	public void ShopInPlayPausesTheGameAndReturnsToTheDeathDialog()
	{
		Screen.width = 1024;
		Screen.height = 600;
		Dead();
		Tap("gotoshop2");
		Host.Frame();
		Assert.True(Find("innerShop").active);
		Assert.False(Find("game").active);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(5 / 3f, Camera.mainCamera.aspect);
		Assert.Equal(100, Find("dialogBg").transform.position.x);

		Host.Click(Find("backToGame"));
		Assert.True(Find("game").active);
		Assert.False(Find("innerShop").active);
		Assert.True(Dialog.dialogShow);
		Assert.Equal(2, Dialog.childNum);
	}

	[Fact]
	public void ShopShowsDetailsAndBuysWithCoins()
	{
		Host.Load("menu");
		Host.Click(Find("shop"));
		Host.Click(Find("goods_fire"));
		Assert.Equal("50金币", Find("fire_PRICE").GetComponent<GUIText>().text);
		Assert.Equal("名　称：火球", Find("nameText").GetComponent<GUIText>().text);
		Assert.Equal("详　情：燃烧的火球，打在怪\n物身上伤害更高。", Find("contentText").GetComponent<GUIText>().text);
		Assert.True(Find("buyBtn").active);

		Host.Click(Find("buyBtn"));
		// Coins start at 100 in the menu, as the payment test shows, so buying fire at 50 leaves
		// 50. The shield then leaves 20, so it cost 30. Ice at 120 can't be paid for, and that
		// opens dialog 0.
		Assert.Equal(new[] { 50, 1 }, new[] { Money.GetMoney(), PlayerPrefs.GetInt("fire") });
		Assert.Equal("已购买", Find("hasBuy").GetComponent<GUIText>().text);
		Assert.False(Find("buyBtn").active);
		Assert.Equal("金币：50", Find("money").GetComponent<GUIText>().text);

		Host.Click(Find("goods_shield"));
		Host.Click(Find("buyBtn"));
		Assert.Equal("持有数量：1", Find("hasBuy").GetComponent<GUIText>().text);
		Host.Click(Find("goods_ice"));
		Host.Click(Find("buyBtn"));
		Assert.Equal(20, Money.GetMoney());
		Assert.Equal(0, Dialog.childNum);
		Assert.True(Find("dialog0").active);

		Host.Click(Find("back"));
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void PaymentCallbacksChangeTheCoins()
	{
		Host.Load("menu");
		Host.Click(Find("shop"));
		Find("buyBtn").SendMessage("BuySuccess", "30");
		Assert.Equal(130, Money.GetMoney());
		Find("JavaData").SendMessage("OnMoneyChange", "500");
		Assert.Equal(500, Money.GetMoney());
	}

	[Fact]
	public void LineFeedSplitsLongTextIntoRows()
	{
		Assert.Equal("abcd\nefgh\nij", TextUtil.LineFeed("abcdefghij", 4));
		Assert.Equal("abc", TextUtil.LineFeed("abc", 4));
	}
}
