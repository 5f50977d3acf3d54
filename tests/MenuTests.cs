/*
 * Drives the menu scene through the Game helper: each test sets up a scene and saved prefs with At
 * or NewRun, feeds Run command strings such as "wait" seconds, "click Object Method [target]" and
 * "key escape", then checks active objects, PlayerPrefs, component values and the Engine log. The
 * tests cover the splash timing, first-run volumes and level locks, the settings and quit dialogs,
 * gun purchases, level loading with its interstitial ad, escape navigation and the external links.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void SplashShowsItsFaderASecondBeforeItLoadsTheMenu()
	{
		NewRun();
		// The fader must still be hidden at 1.9 seconds and visible at 2.0; the menu then loads at
		// 3.0, one second later.
		Run("wait 1.9");
		Assert.False(Active("Fader"));
		Run("wait 0.1");
		Assert.True(Active("Fader"));
		Run("wait 0.9");
		Assert.Equal("Splash", Application.loadedLevelName);
		Run("wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		NoErrors();
	}

	[Fact]
	public void MenuOpensWithFirstRunVolumesSavedCashAndTheFirstLevelOpen()
	{
		// Only the cash is seeded, so the music and sound values checked next come from the menu's
		// first-run defaults of 0.5.
		At("Menu", ("totalcash", 4200));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("music"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("sound"));
		Assert.Equal(0.5f, Get<AudioSource>("cam").volume);
		Assert.Equal(0.5f, Get<AudioSource>("cam2").volume);
		Assert.Equal(0.5f, Get<AudioSource>("cam3").volume);
		Assert.True(Active("musicon") && Active("soundon"));
		Assert.False(Active("musicoff") || Active("soundoff"));
		Assert.Equal("4200", Get<Text>("highscroe").text);
		Assert.True(Active("lock2") && Active("lock6"));
		Assert.False(Active("p2"));
		Assert.Equal(Color.green, Get<Image>("L1").color);
		// Level 1 is open by default, so its rotator should turn between frames.
		Quaternion before = Obj("level1rotat").transform.rotation;
		Run("wait 0.1");
		Assert.NotEqual(before, Obj("level1rotat").transform.rotation);
		NoErrors();
	}

	[Fact]
	public void MenuOpensTheHighestUnlockedLevelAlone()
	{
		foreach (int open in new[] { 2, 3, 4, 5, 6 })
		{
			// Each pass opens one level by setting its lock key to 1; levels up to it must show
			// their p object and drop their lock, and only that highest level may rotate.
			At("Menu", ("Level" + open + "Lock", 1));
			menu m = Get<menu>("Menu");
			bool[] turning = { m.level1rotatbool, m.level2rotatbool, m.level3rotatbool, m.level4rotatbool, m.level5rotatbool, m.level6rotatbool };
			for (int level = 1; level <= 6; level++) Assert.Equal(level == open, turning[level - 1]);
			for (int level = 2; level <= 6; level++)
			{
				Assert.Equal(level <= open, Active("p" + level));
				Assert.Equal(level > open, Active("lock" + level));
			}
		}
	}

	[Fact]
	public void SettingsTurnMusicAndSoundUpDownOffAndOn()
	{
		At("Menu");
		Run("click Menu SettingBtnClick");
		Assert.True(Active("settingGO"));
		Run("click Menu MusicIncrease musicBar", "click Menu MusicIncrease musicBar", "click Menu MusicDecrease musicBar");
		// Two increases and one decrease leave a net single step above 0.5, about 0.571, and the
		// camera source follows the saved value.
		Assert.Equal(0.571f, PlayerPrefs.GetFloat("music"), 3);
		Assert.Equal(0.571f, Get<AudioSource>("cam3").volume, 3);
		Run("click Menu music_on_btn_click musicBar");
		Assert.Equal(0f, Get<AudioSource>("cam").volume);
		Assert.True(Active("musicoff") && !Active("musicon"));
		// The off-button handler restores music to full volume 1, not to the 0.571 level it had
		// before muting.
		Run("click Menu music_off_btn_click musicBar");
		Assert.Equal(1f, PlayerPrefs.GetFloat("music"));
		Assert.True(Active("musicon"));
		Run("click Menu soundDecrease soundBar");
		Assert.Equal(0.429f, PlayerPrefs.GetFloat("sound"), 3);
		Run("click Menu sound_on_btn_click soundBar");
		Assert.Equal(0f, Get<Image>("soundBar").fillAmount);
		Assert.True(Active("soundoff") && !Active("soundon"));
		Run("click Menu soundIncrease soundBar");
		// One increase from a muted 0 gives a single step, about 0.071, and switches the on icon
		// back.
		Assert.Equal(0.071f, PlayerPrefs.GetFloat("sound"), 3);
		Assert.True(Active("soundon"));
		Run("click Menu sound_off_btn_click soundBar");
		Assert.Equal(1f, Get<AudioSource>("cam2").volume);
		Run("key escape");
		Assert.False(Active("settingGO"));
		Assert.True(Active("menuButtonGm"));
	}

	[Fact]
	public void QuitDialogOpensClosesAndQuits()
	{
		At("Menu");
		Run("key escape");
		Assert.True(Active("quitGO"));
		// The cash display hides while the quit dialog is open and returns when it is dismissed
		// with no.
		Assert.False(Active("cash"));
		Run("key escape");
		Assert.False(Active("quitGO"));
		Run("click Menu ExitBtnClick", "click Menu nobtnclick");
		Assert.False(Active("quitGO"));
		Assert.True(Active("menuButtonGm") && Active("cash"));
		Run("key escape");
		Assert.True(Active("quitGO"));
		Run("click Menu yesbtnclick");
		Assert.True(Logged("quit") && Engine.QuitRequested);
	}

	[Fact]
	public void ShopShowsAGunAndBuysItWithEnoughCash()
	{
		At("Menu", ("totalcash", 10000));
		Run("click Menu startbtnclickStore");
		Assert.True(Active("shopManagerGm") && Active("purchased"));
		Run("click Menu gun3detailbtnclick");
		// The third gun's detail button selects zero-based index 2, which is why its unlock key is
		// unlockgun2.
		Assert.Equal(2, GunHanddle.gunnumber);
		Assert.Equal(0.7f, Get<Image>("damagePower").fillAmount);
		Assert.Equal(0.6f, Get<Image>("aPower").fillAmount);
		Assert.True(Active("gun3Detail") && Active("y3") && Active("purchasebtn2"));
		Run("click Menu Purchasebtnclick");
		// 10000 minus the 7000 price leaves 3000, both saved and shown in the highscroe text.
		Assert.Equal(3000, PlayerPrefs.GetInt("totalcash"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockgun2"));
		Assert.Equal("3000", Get<Text>("highscroe").text);
		Assert.True(Active("nextbtn2") && !Active("purchasebtn2"));
		Run("click Menu backtomenu");
		Assert.True(Active("menuButtonGm"));
		Assert.False(Active("shopManagerGm"));
	}

	[Fact]
	public void PurchaseTakesEachPriceOnlyWhenCashCoversIt()
	{
		// Price index gun-1, detail button gun+1 and key unlockgun{gun} line up: the first detail
		// button is the free gun, so the paid guns start at button 2.
		int[] prices = { 3000, 7000, 12000, 22000, 35000 };
		for (int gun = 1; gun <= 5; gun++)
		{
			// One below the price: the purchase must change nothing, play the error sound at the
			// 0.5 default volume and open the in-app panel with a fully opaque warning.
			At("Menu", ("totalcash", prices[gun - 1] - 1));
			Run("click Menu startbtnclick", "click Menu gun" + (gun + 1) + "detailbtnclick", "click Menu Purchasebtnclick");
			Assert.Equal(prices[gun - 1] - 1, PlayerPrefs.GetInt("totalcash"));
			Assert.Equal(0, PlayerPrefs.GetInt("unlockgun" + gun));
			Assert.True(Logged("sound errorsound (volume 0.5)"));
			Assert.True(Active("inAppGO"));
			Assert.Equal(1f, Get<Text>("notenoughmoney").color.a);
			Run("click Menu PlusBtnClickClose");
			Assert.Equal(0f, Get<Text>("notenoughmoney").color.a);
			Assert.False(Active("inAppGO"));

			// Exactly the price is enough and leaves 0.
			PlayerPrefs.SetInt("totalcash", prices[gun - 1]);
			Run("click Menu Purchasebtnclick");
			Assert.Equal(0, PlayerPrefs.GetInt("totalcash"));
			Assert.Equal(1, PlayerPrefs.GetInt("unlockgun" + gun));

			// Bought: the detail shows the next button and no purchase button.
			Run("click Menu gun1detailbtnclick", "click Menu gun" + (gun + 1) + "detailbtnclick");
			Assert.True(Active("nextbtn" + gun));
			Assert.False(Active("purchasebtn" + gun));
		}
	}

	[Fact]
	public void PlayShowsLoadingAsksForOneInterstitialAndLoadsTheLevel()
	{
		// With Level2 unlocked, PlaybtnClicktwo loads Level2.
		At("Menu", ("Level2Lock", 1));
		Run("click Menu menustartbtn");
		Assert.True(Active("levelButtonGm") && Active("L1") && Active("L6"));
		Assert.True(Get<Camera>("firstCamera").enabled);
		// The loading screen shows straight away, the interstitial is asked for at 2.0 seconds and
		// the level has loaded by 4.0.
		Run("click Menu PlaybtnClicktwo", "wait 1.9");
		Assert.True(Active("Loading"));
		Assert.False(Logged("ads: interstitial shown"));
		Run("wait 0.1");
		Assert.True(Logged("ads: interstitial shown"));
		Run("wait 2");
		Assert.Equal("Level2", Application.loadedLevelName);
		Run("click \"User Interface\" menubtnclick", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Active("levelButtonGm"));
		// A second play in the same run loads Level1 without another interstitial, so the count
		// stays at 1.
		Run("click Menu PlaybtnClick", "wait 4");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(1, Count("ads: interstitial shown"));
	}

	[Fact]
	public void EscapeGoesBackFromLevelsToShopToMenu()
	{
		At("Menu");
		Run("click Menu startbtnclick");
		Assert.True(Active("shopManagerGm") && Active("nextbtn0"));
		// Escape from the level panel returns to the shop's default view and resets the selected
		// gun to 0, even after gun 2's detail was open.
		Run("click Menu gun2detailbtnclick", "click Menu menustartbtn", "key escape");
		Assert.True(Active("shopManagerGm") && Active("nextbtn0"));
		Assert.False(Active("L1"));
		Assert.Equal(0, GunHanddle.gunnumber);
		Run("key escape");
		Assert.True(Active("menuButtonGm"));
		Assert.False(Active("shopManagerGm"));
	}

	[Fact]
	public void LinksOpenTheirPagesAndShareGoesToThePlugin()
	{
		At("Menu");
		Run("click Menu morebtnclick", "click Menu RateUs", "click Menu faceBookBtnClick", "click Menu sharebtnclick");
		// Only the URL prefixes are checked, so the query parts of the links are not pinned.
		Assert.Contains(Engine.log, l => l.StartsWith("open https://play.google.com/store/apps/dev?"));
		Assert.Contains(Engine.log, l => l.StartsWith("open https://play.google.com/store/apps/details?"));
		Assert.Contains(Engine.log, l => l.StartsWith("open https://www.facebook.com/"));
		Assert.Contains(Engine.log, l => l.StartsWith("share ") && l.Contains("https://play.google.com/store/apps/details?"));
	}
}
