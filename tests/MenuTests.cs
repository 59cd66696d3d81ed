/*
 * Drives the main menu, its panels, the exit dialog and the mission list through text commands,
 * then checks which objects are found by name, what was printed and what PlayerPrefs holds. Each
 * test starts with Game.Start, which clears static state first, so coins, settings and open panels
 * from one test do not carry into the next. Game.Printed holds everything printed since that
 * start, while Game.Run returns only what its own commands printed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {

	[Fact]
	public void MenuStartsWithMusicScreenHitAndBannerAndPlayOpensMissions () {
		Game.Start ();
		Assert.Contains ("SoundController plays menu music (looped)", Game.Printed);
		Assert.Contains ("screen hit: MainMenu", Game.Printed);
		Assert.Contains ("Google Mobile Ads shows banner", Game.Printed);
		// The 0.2 s wait lets the switch from Menu to Missions finish before the panels are looked
		// up by name.
		Game.Run ("click Menu Play", "wait 0.2");
		Assert.True (Game.Shown ("Missions"));
		Assert.False (Game.Shown ("Menu"));
	}

	[Fact]
	public void MenuButtonsOpenTheirPanelsPagesAndAds () {
		Game.Start ();
		Assert.Contains ("Google Mobile Ads shows interstitial", Game.Run ("click Menu settingPressed"));
		Assert.True (Game.Shown ("Settings"));
		Assert.Contains ("Chartboost shows an interstitial", Game.Run ("click Menu storePressed"));
		Assert.True (Game.Shown ("Store"));
		// The reward panel's back button is clicked right after More Games: MoreGames must stay
		// open while RewardPanel stays hidden.
		Game.Run ("click Menu moreGamesPressed", "click Menu RewardBackbtn");
		Assert.True (Game.Shown ("MoreGames"));
		Assert.False (Game.Shown ("RewardPanel"));
		string opened = Game.Run ("click Menu ratePressed", "wait 0.2", "click Menu Game1Pressed", "click Menu Game2Pressed", "click Menu Game3Pressed");
		Assert.Contains ("Opens https://play.google.com/store/apps/details?id=com.example.thisgame", opened);
		Assert.Contains ("id=com.example.gameone", opened);
		Assert.Contains ("id=com.example.gametwo", opened);
		Assert.Contains ("id=com.example.gamethree", opened);
	}

	[Fact]
	public void WatchVideoGivesFiftyCoinsAndTheAwardPanel () {
		Game.Start ();
		Game.Run ("click Menu WatchVideo");
		// The balance starts at 0 after Game.Start, so one video brings both the pref and the
		// CoinsText label to exactly 50.
		Assert.Equal (50, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("50", Game.Text ("CoinsText"));
		Assert.True (Game.Shown ("AwardPanel"));
		Game.Run ("click Menu GetReward");
		Assert.False (Game.Shown ("AwardPanel"));
	}

	[Fact]
	public void ExitShowsAnAdAndTheDialogAndEscapeHidesIt () {
		Game.Start ();
		Assert.Contains ("Heyzap shows an interstitial", Game.Run ("click Menu CrossPressed"));
		Assert.True (Game.Shown ("ExitUI"));
		// Escape is handled in a later frame, so one 0.02 s step must run before ExitUI is
		// checked.
		Game.Run ("key Escape", "wait 0.02");
		Assert.False (Game.Shown ("ExitUI"));
	}

	[Fact]
	public void ExitDialogYesQuitsNoHidesAndLinksOpen () {
		Game.Start ();
		Game.Run ("click Menu CrossPressed", "click ExitUI NoPressed");
		Assert.False (Game.Shown ("ExitUI"));
		string printed = Game.Run ("click Menu CrossPressed", "click ExitUI RateUsPressed", "click ExitUI MoreGamesPressed", "click ExitUI Game1Pressed", "click ExitUI YesPressed");
		Assert.Contains ("id=com.example.thisgame", printed);
		Assert.Contains ("developer?id=Example+Studio", printed);
		Assert.Contains ("id=com.example.gameone", printed);
		Assert.True (Host.quit);
	}

	[Fact]
	public void SettingsTurnMusicAndSoundOffAndOnAndKeepThem () {
		Game.Start ();
		Game.Run ("click Menu settingPressed", "wait 0.02");
		Image music = GameObject.Find ("Music").GetComponent<Image> ();
		Assert.Equal ("on", music.sprite.name);
		Assert.Contains ("SoundController stops", Game.Run ("click Settings MusicClicked"));
		Assert.Equal ("off", music.sprite.name);
		// The "music" pref is stored inverted: it holds 1 while music is off and 0 once music is
		// back on.
		Assert.Equal (1, PlayerPrefs.GetInt ("music"));
		Assert.Contains ("plays menu music", Game.Run ("click Settings MusicClicked"));
		Assert.Equal (0, PlayerPrefs.GetInt ("music"));
		Game.Run ("click Settings SoundClicked");
		Assert.Equal ("off", GameObject.Find ("Sound").GetComponent<Image> ().sprite.name);
		// Sound was turned off just before, so the back button must not print its click sound.
		Assert.DoesNotContain ("click once", Game.Run ("click Settings BackPressed"));
		Assert.False (Game.Shown ("Settings"));
		Assert.False (Constants.isSoundOn ());
	}

	[Fact]
	public void LockedMissionsAreOffAndIgnoredAndAnUnlockedOneOpensItsLevel () {
		Game.Start ();
		Game.Run ("click Menu Play", "wait 0.2");
		Assert.True (GameObject.Find ("Mission1").GetComponent<Button> ().interactable);
		Assert.False (GameObject.Find ("Mission2").GetComponent<Button> ().interactable);
		Assert.True (Game.Shown ("Lock2"));
		Assert.False (Game.Shown ("Lock1"));
		// Mission 2 is locked by default, so its click is ignored and the list stays open; mission
		// 1 then loads Level1.
		Game.Run ("click Missions MissionClicked 2", "wait 0.1");
		Assert.True (Game.Shown ("Missions"));
		Game.Run ("click Missions MissionClicked 1", "wait 0.1");
		Assert.True (Game.Shown ("Level1"));
	}

	[Fact]
	public void HomeAndEscapeGoBackToTheMenuWithOneIntegrationManager () {
		Game.Start ();
		Game.Run ("click Menu Play", "wait 0.2", "click Missions homePressed", "wait 0.1");
		Assert.True (Game.Shown ("Menu"));
		Game.Run ("click Menu Play", "wait 0.2", "key Escape", "wait 0.02");
		Assert.True (Game.Shown ("Menu"));
		// After two trips back to the menu, only one IntegrationManager object may exist, so the
		// menu must not add a second one when it loads again.
		Assert.Single (Host.Objects.FindAll (o => o.name == "IntegrationManager"));
	}

	[Fact]
	public void PopUpShowsItsTextsAndItsButtonClosesIt () {
		Game.Start ();
		// The billing popup appears at start with no click, so its three labels can be read at
		// once.
		Assert.Equal ("Billing Initiated Success", Game.Text ("Title"));
		Assert.Equal ("Successful to purchased (inapp)", Game.Text ("Message"));
		Assert.Equal ("OK", Game.Text ("ButtonText"));
		Game.Run ("click MyPopup PopUpAction");
		Assert.False (Game.Shown ("MyPopup"));
	}
}
