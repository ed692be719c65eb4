/*
 * Tests the menu scene through the Host harness. The World base resets all state, then the
 * constructor loads "menu" and runs one frame, so the menu's start-up code has run before any
 * assertion. Each test drives clicks, SendMessage calls or keys and then checks static game flags,
 * PlayerPrefs or the recorded AndroidJavaObject calls.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 3 to 8: the menu's gift, sound, quit, Android bridge, share and the back key.</summary>
public class MenuTest : World
{
	public MenuTest()
	{
		Host.Load("menu");
		Host.Frame();
	}

	[Fact]
	public void GiftIsGivenOnce()
	{
		Assert.Equal(new[] { 100, 3, 1 }, new[] { Money.GetMoney(), PlayerPrefs.GetInt("recover"), PlayerPrefs.GetInt("first") });
		Money.SpendMoney(40);
		// The first load gave 100 money, 3 recover and the first flag. After spending 40, a reload
		// must leave 60, so the gift is not granted again.
		Host.Load("menu");
		Assert.Equal(60, Money.GetMoney());
	}

	[Fact]
	public void SoundSwitchSilencesButtonsAndNewAudio()
	{
		GameObject audio = Find("audio");
		AudioSource click = audio.GetComponent<AudioSource>();
		Host.Click(audio);
		Assert.False(Data.audioSwitch);
		Assert.Equal(0.3f, audio.GetComponent<SpriteRenderer>().color.a);
		Host.Click(Find("more"));
		Assert.False(click.isPlaying);
		var shell = (GameObject) Object.Instantiate(Resources.Load("shell/stone"));
		Assert.False(shell.GetComponent<AudioSource>().enabled);

		Host.Click(audio);
		// Pausing the click source means isPlaying can only become true from the next click, which
		// proves the switched-on sound plays again.
		click.Pause();
		Host.Click(Find("more"));
		Assert.True(click.isPlaying);
		Assert.Equal(1f, audio.GetComponent<SpriteRenderer>().color.a);
		var armor = (GameObject) Object.Instantiate(Resources.Load("armor/shield"));
		Assert.True(armor.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		Find("quit").SendMessage("QuitGame");
		Assert.True(Host.quit);
		// The flag is cleared so the click path must set it on its own, apart from the earlier
		// SendMessage.
		Host.quit = false;
		Host.Click(Find("quit"));
		Assert.True(Host.quit);
	}

	[Fact]
	public void OneAndroidBridgeShowsTheAdAndMoreShowsOffers()
	{
		GameObject bridge = Find("JavaData");
		Host.Click(Find("shop"));
		Host.Click(Find("back"));
		// The extra frame lets the menu finish reloading after the shop. Assert.Same then requires
		// the same bridge object to be kept, not a second one created.
		Host.Frame();
		Assert.Same(bridge, Find("JavaData"));
		Host.Click(Find("more"));
		Assert.Equal(new[] { "showAd()", "showOffersWall()" }, AndroidJavaObject.calls);
	}

	[Fact]
	public void ShareRewardsOnceAndRemovesTheTip()
	{
		Host.Click(Find("share"));
		Assert.Contains("share()", AndroidJavaObject.calls);
		Find("share").SendMessage("ShareSuccess");
		// Success is sent twice, yet recover goes from 3 to 6, which is a single reward of 3.
		Find("share").SendMessage("ShareSuccess");
		Host.Frame();
		Assert.Equal(6, PlayerPrefs.GetInt("recover"));
		Assert.Null(Find("shareTip"));
	}

	[Fact]
	public void BackKeyLeavesForTheMenuOrAsksInPlay()
	{
		Host.Load("success");
		Host.Key(KeyCode.Escape, true);
		Host.Frame();
		Assert.Equal("menu", Application.loadedLevelName);
		// The key is released here so the press in the game scene starts fresh.
		Host.Key(KeyCode.Escape, false);

		Play();
		Host.Key(KeyCode.Escape, true);
		Host.Frame();
		Host.Key(KeyCode.Escape, false);
		Host.Frame();
		Assert.True(Dialog.dialogShow);
		Assert.Equal(1, Dialog.childNum);
	}
}
