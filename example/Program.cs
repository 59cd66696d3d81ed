// The start: it does the host's part that the Unity editor and player would do. It builds the scenes the way the editor's
// scenes hold them (blank placeholders for art), loads the main menu, then runs the commands typed on standard input,
// one a line, until the input ends or the game quits. The README lists the commands and the objects' names.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Start builds and loads the main menu, and the single 0.02-second run is one frame (ceil(0.02
	/// * 50 - 0.001) = 1). So the menu's Start methods have run before the first command is read.
	/// The loop ends when Application.Quit sets Host.quit or when standard input ends.
	/// </summary>
	public static void Main () {
		Start ();
		Host.Run (0.02f);
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			Command (line);
		}
	}

	// Registers the scenes under the names the game loads and loads the main menu.
	public static void Start () {
		// Only the build action is stored here. Host.Load calls it each time the game loads that
		// name, so a scene loaded again is built afresh. The name "LevelSelection" builds the
		// playing round.
		Host.AddScene ("MainMenu", MainMenu);
		Host.AddScene ("MissionSelection", MissionSelection);
		Host.AddScene ("LevelSelection", Round);
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// Words are split on spaces and empty entries are dropped, so a blank line does nothing. The
	/// object is looked up with GameObject.Find, which matches only active, loaded objects, so a
	/// click on an inactive panel reports that no object has that name.
	/// </summary>
	public static void Command (string line) {
		string[] words = line.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		GameObject target = words.Length > 1 ? GameObject.Find (words [1]) : null;
		KeyCode key;
		if ((words [0] == "click" || words [0] == "hit") && target == null) {
			// Without a second word the message ends in "named so".
			Console.WriteLine ("No active object is named " + (words.Length > 1 ? words [1] : "so"));
		} else if (words [0] == "click" && words.Length > 2) {
			// The optional fourth word goes through Value: "click Menu M 3" sends the int 3,
			// "true" sends a bool, and any other word is sent as the word itself. With no fourth
			// word the value is null, and Host.Send then picks a method that takes no parameter.
			target.SendMessage (words [2], words.Length > 3 ? Value (words [3]) : null);
		} else if (words [0] == "key" && words.Length > 1 && Enum.TryParse (words [1], true, out key)) {
			Host.Press (key);
		} else if (words [0] == "mouse" && words.Length > 2) {
			// Numbers are read in the invariant culture, so write 0.5 and not 0,5; a word that is
			// not a number makes float.Parse throw FormatException.
			Host.Mouse (float.Parse (words [1], CultureInfo.InvariantCulture), float.Parse (words [2], CultureInfo.InvariantCulture));
		} else if (words [0] == "wait" && words.Length > 1) {
			// Time passes in whole 0.02-second frames: "wait 1" runs 50 frames, and "wait 0.03"
			// runs ceil(1.5 - 0.001) = 2.
			Host.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
		} else if (words [0] == "hit" && words.Length > 2) {
			// COUNT defaults to 1. OTHER is also looked up with Find, and if it is not active no
			// contact is sent.
			Hit (target, GameObject.Find (words [2]), words.Length > 3 ? int.Parse (words [3]) : 1);
		} else if (words [0] == "show") {
			Show ();
		} else {
			Console.WriteLine ("Commands: click OBJECT METHOD [ARG], key KEY, mouse X Y, wait SECONDS, hit OBJECT OTHER [COUNT], show");
		}
	}

	/// <summary>
	/// An int is tried before a bool, so "1" arrives as the int 1; bool.TryParse takes "true" or
	/// "false" in any letter case.
	/// </summary>
	static object Value (string word) {
		int number;
		bool flag;
		if (int.TryParse (word, out number)) {
			return number;
		}
		return bool.TryParse (word, out flag) ? (object)flag : word;
	}

	// The engine's contacts: water particles reach OnParticleCollision, anything else OnCollisionEnter.
	static void Hit (GameObject target, GameObject other, int count) {
		// Each repeat sends its own message. The Water object under the helicopter carries the
		// particle tag, so "hit Fire Water 3" sends OnParticleCollision three times.
		for (int i = 0; i < count && other != null; i++) {
			if (other.tag == "particle") {
				target.SendMessage ("OnParticleCollision", other);
			} else {
				target.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
			}
		}
	}

	/// <summary>
	/// Prints one line for each active loaded object: its name, its world position to two decimals,
	/// then a note for each component of interest. After all objects it prints every PlayerPrefs
	/// value, sorted by key.
	/// </summary>
	static void Show () {
		foreach (GameObject shown in Host.Objects.Where (o => o.activeInHierarchy)) {
			string line = shown.name + " " + shown.transform.position;
			// The else-if chain gives each component one note at most. A Text shows its text even
			// when disabled, and a Button that is not interactable is not also reported as off.
			foreach (Component component in shown.GetComponents<Component> ()) {
				if (component is Text || component is UILabel) {
					line += " \"" + (component is Text ? ((Text)component).text : ((UILabel)component).text) + "\"";
				} else if (component is Image) {
					// An Image without a sprite ends its part of the line with "sprite " and
					// nothing after it.
					line += " sprite " + ((Image)component).sprite?.name;
				} else if (component is Button && !((Button)component).interactable) {
					line += " not interactable";
				} else if (component is Behaviour && !((Behaviour)component).enabled) {
					line += " " + component.GetType ().Name + " off";
				} else if (component is Rigidbody && ((Rigidbody)component).forces.Count > 0) {
					// The host clears these lists at the start of each frame whose timeScale is
					// above zero, so they hold the forces of the last physics step.
					line += " forces " + string.Join (" ", ((Rigidbody)component).forces);
				}
			}
			Console.WriteLine (line);
		}
		foreach (var pref in Host.Prefs.OrderBy (p => p.Key)) {
			Console.WriteLine ("pref " + pref.Key + " = " + pref.Value);
		}
	}

	/// <summary>
	/// The parent is set with worldPositionStays false, so the new object's local position stays at
	/// zero. Scenes are built while the host holds back Awake and OnEnable, so SetActive(false)
	/// here sends nothing; the host wakes the active roots once the build ends.
	/// </summary>
	static GameObject New (string name, GameObject parent = null, bool active = true, string tag = "Untagged") {
		GameObject made = new GameObject (name);
		made.tag = tag;
		made.transform.SetParent (parent == null ? null : parent.transform, false);
		made.SetActive (active);
		return made;
	}

	static T New<T> (string name, GameObject parent = null, bool active = true) where T : Component {
		return New (name, parent, active).AddComponent<T> ();
	}

	/// <summary>
	/// Assets are bare objects with only a name, so printed audio and sprite lines show which clip
	/// or sprite is meant.
	/// </summary>
	static T Named<T> (string name) where T : UnityEngine.Object, new() {
		return new T { name = name };
	}

	/// <summary>
	/// Both menu scenes call this, since each holds its own SoundController. Its Awake, run once
	/// the scene is woken, hands it to the GameController singleton.
	/// </summary>
	static void Sounds () {
		SoundController sound = New<SoundController> ("SoundController");
		sound.gameObject.AddComponent<AudioSource> ();
		sound.mainMenuMusic = Named<AudioClip> ("menu music");
		sound.missionMusic = Named<AudioClip> ("mission music");
		sound.buttonClick = Named<AudioClip> ("click");
	}

	static void MainMenu () {
		IntegrationManager integration = New<IntegrationManager> ("IntegrationManager");
		integration.hasUnityAds = integration.hasGoogleMobileAds = integration.hasHeyzappAds = integration.hasChartboostAds = true;
		integration.hasLocalNotification = integration.hasAnalytics = integration.hasInappPurchases = integration.hasServices = true;
		integration.NeedPopup = true;
		integration.Settings = new [] { new IntegrationManager.myPlatform { AdmobBannerID = "test-banner", AdmobInterstetialID = "test-interstitial", AdmobRewardedVideoID = "test-rewarded" } };
		integration.UnityAds_AndroidID = "test-game";
		integration.UnityAds_zoneID = "rewardedVideo";
		integration.HeyzappID = "test-publisher";
		integration.AnalyticsID = "UA-TEST-1";
		integration.AppID = "test-app";
		integration.AppSignature = "test-signature";
		integration.Description = "I put out the fire!";
		integration.notificationmanager = new [] { new IntegrationManager.NotificationManager { Description = "The fire is back: fly out and put it out!", Seconds = 86400 } };
		integration.CanvasObj = New ("PopUpCanvas", integration.gameObject);
		PopUp popUp = New<PopUp> ("PopUp");
		// Marking the pop-up as a prefab keeps it out of Host.Objects, so Find, Show and the
		// waking of the scene all skip it, and it can still be copied by Instantiate.
		Host.Prefab (popUp.gameObject);
		popUp.gameObject.AddComponent<AudioSource> ();
		popUp.title = New<Text> ("Title", popUp.gameObject);
		popUp.msg = New<Text> ("Message", popUp.gameObject);
		popUp.buttonText = New<Text> ("ButtonText", popUp.gameObject);
		integration.PopUpObj = popUp.gameObject;

		Sounds ();
		GameObject canvas = New ("Canvas");
		MainMenuUiController menu = New<MainMenuUiController> ("Menu", canvas);
		menu.adssObj = New ("RemoveAds", canvas);
		menu.ExitUI = New<QuitUIController> ("ExitUI", canvas).gameObject;
		// The tag is set while the panel is still active. FindGameObjectWithTag matches only
		// active objects, so the panel is found by its tag only while it is shown.
		menu.ExitUI.tag = "QuitUI";
		menu.ExitUI.SetActive (false);
		OptionsUIController options = New<OptionsUIController> ("Settings", canvas, false);
		// Index 0 is the sprite named on and index 1 the sprite named off.
		options.onOffSprite = new [] { Named<Sprite> ("on"), Named<Sprite> ("off") };
		options.Music = New<Image> ("Music", options.gameObject);
		options.Sound = New<Image> ("Sound", options.gameObject);
		menu.SettingsUI = options.gameObject;
		menu.StoreUI = New ("Store", canvas, false);
		menu.RewardPanel = New ("RewardPanel", canvas);
		// One panel object is shared by the menu and the integration manager.
		menu.AwardPanel = integration.AwardPanel = New ("AwardPanel", canvas, false);
		menu.MoreGames = New ("MoreGames", canvas, false);
		menu.CallBacks = New<Text> ("CallBacks", canvas);
		// The coin label is a sibling of the Coins object under the canvas, not its child.
		// StoreUIController fills it from TotalCoins in its Start.
		New<StoreUIController> ("Coins", canvas).coinsText = New<Text> ("CoinsText", canvas);
	}

	static void MissionSelection () {
		Sounds ();
		MissionSelectionUIController missions = New<MissionSelectionUIController> ("Missions");
		missions.clickClip = Named<AudioClip> ("click");
		missions.missionsArray = new GameObject [3];
		for (int i = 0; i < 3; i++) {
			// Each Lock object is a child of its Mission button, and missionsArray holds the
			// locks, not the buttons.
			missions.missionsArray [i] = New ("Lock" + (i + 1), New<Button> ("Mission" + (i + 1), missions.gameObject).gameObject);
		}
	}

	static void Round () {
		UIController ui = New<UIController> ("UI");
		ui.water = Named<AudioClip> ("water spray");
		ui.gameObject.AddComponent<AudioSource> ().clip = ui.water;
		ui.gameTime = New<UILabel> ("Time", ui.gameObject);
		ui.rescuedPercentage = New<UILabel> ("Rescued", ui.gameObject);
		ui.startControlls = ui.gameOverHideControls = new [] { New ("FireButton", ui.gameObject), New ("PauseButton", ui.gameObject) };
		ui.loading = New ("Loading", ui.gameObject);
		ui.tutorialRoot = New ("Tutorial", ui.gameObject, false);
		ui.tut1 = New ("Tutorial1", ui.tutorialRoot, false);
		ui.tut2 = New ("Tutorial2", ui.tutorialRoot, false);
		ui.easyTouch = New ("TouchControls", ui.gameObject);

		SceneController scene = New<SceneController> ("SceneController");
		scene.uiController = ui;
		scene.levelMetas = new LevelMetaGamePlay [3];
		for (int i = 0; i < 3; i++) {
			// Levels are built as inactive root objects. Level 1 gets a levelTime of 1, and levels
			// 2 and 3 get 2.
			LevelMetaGamePlay level = scene.levelMetas [i] = New<LevelMetaGamePlay> ("Level" + (i + 1), null, false);
			level.levelTime = i == 0 ? 1 : 2;
			level.target = New ("Target", level.gameObject).transform;
			// For i from 0 to 2 the targets stand at x = -40, 0 and 40. Each camera place is 20 up
			// and at z = 20 instead of 60: level 1's target is (-40, 0, 60) and its camera (-40,
			// 20, 20).
			level.target.position = new Vector3 (40 * i - 40, 0, 60);
			level.firstcamTransform = New ("CamPlace", level.gameObject).transform;
			level.firstcamTransform.position = new Vector3 (40 * i - 40, 20, 20);
			level.fireStages = new [] { New ("FireStage1", level.gameObject), New ("FireStage2", level.gameObject), New ("FireStage3", level.gameObject) };
		}

		GameObject heli = New ("Helicopter");
		heli.transform.position = new Vector3 (0, 30, 0);
		heli.AddComponent<HeliController> ();
		heli.AddComponent<Rigidbody> ();
		heli.AddComponent<AudioSource> ();
		RandomForce crash = heli.AddComponent<RandomForce> ();
		crash.rotor = New ("Rotor", heli);
		crash.rotor2 = New ("TailRotor", heli);
		crash.destroyerParticle = New ("Smoke", heli, false);
		crash.fireParticle = New ("Flames", heli, false);
		crash.blast = Named<AudioClip> ("blast");
		// The particle tag is what makes Hit send OnParticleCollision for this object.
		New ("Water", heli, true, "particle");

		// The game camera starts inactive; CameraFade's DoFade switches the intro camera off and
		// this one on.
		GameObject gameCamera = New ("MainCamera", null, false);
		gameCamera.AddComponent<CamManager> ().target = heli;
		gameCamera.AddComponent<SmoothFollow> ();
		gameCamera.AddComponent<MouseOrbit> ();
		scene.firstCam = New ("IntroCamera");
		CameraFade fade = New<CameraFade> ("CameraFade");
		fade.introCamera = scene.firstCam;
		fade.gameCamera = gameCamera;
		scene.cameraSwitcher = fade.gameObject;

		New<WaterParticleCollision> ("Fire");
		New ("Ground", null, true, "Ground");
		GameObject truck = New ("FireTruck");
		truck.AddComponent<Rigidbody> ();
		AntiRollBar bar = truck.AddComponent<AntiRollBar> ();
		// The left wheel stands lower than the right, so the two sit at different suspension
		// travel while both still report ground.
		bar.WheelL = Wheel ("WheelL", truck, -1, 0.5f);
		bar.WheelR = Wheel ("WheelR", truck, 1, 0.75f);
	}

	// The wheel touches the ground up to 0.75 high: at 0.5 it is half compressed.
	static WheelCollider Wheel (string name, GameObject truck, float x, float height) {
		WheelCollider wheel = New<WheelCollider> (name, truck);
		// The truck stays at the origin, so this world position is also the wheel's local
		// position.
		wheel.transform.position = new Vector3 (x, height, 0);
		wheel.radius = 0.25f;
		wheel.suspensionDistance = 0.5f;
		return wheel;
	}
}
