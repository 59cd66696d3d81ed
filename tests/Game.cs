using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

// Starts the game anew for a test, the way the start does, and reads what it shows and prints.
static class Game {
	static StringWriter output;

	// setUp runs once the main menu is built, before its first frame.
	public static void Start (Action<IntegrationManager> setUp = null) {
		Assembly game = typeof (GameController).Assembly;
		Type[] types = game.GetTypes ().Where (t => !t.ContainsGenericParameters).ToArray ();
		foreach (Type type in types.Concat (types.Where (t => typeof (Component).IsAssignableFrom (t)).Select (t => typeof (Singleton<>).MakeGenericType (t)))) {
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where (f => !f.IsLiteral && !f.IsInitOnly)) {
				field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
			}
		}
		Time.timeScale = 1;
		Console.SetOut (output = new StringWriter ());
		Program.Start ();
		if (setUp != null) {
			setUp (IntegrationManager.Instance);
		}
		Host.Run (0.02f);
	}

	// Runs the start's commands and returns what they printed.
	public static string Run (params string[] commands) {
		int from = output.GetStringBuilder ().Length;
		foreach (string command in commands) {
			Program.Command (command);
		}
		return output.ToString ().Substring (from);
	}

	public static string Printed { get { return output.ToString (); } }

	public static bool Shown (string name) {
		return GameObject.Find (name) != null;
	}

	public static string Text (string name) {
		GameObject shown = GameObject.Find (name);
		return shown.GetComponent<Text> () != null ? shown.GetComponent<Text> ().text : shown.GetComponent<UILabel> ().text;
	}

	public static int Count (string text, string part) {
		return text.Split (new [] { part }, StringSplitOptions.None).Length - 1;
	}

	// From the menu into the round of that mission, with the tutorial already seen.
	public static void Round (int mission = 1) {
		Start (manager => {
			PlayerPrefs.SetInt ("unlockedMissions", 3);
			PlayerPrefs.SetInt ("tut1", 1);
			PlayerPrefs.SetInt ("tut2", 1);
		});
		Run ("click Menu Play", "wait 0.2", "click Missions MissionClicked " + mission, "wait 0.1");
	}
}
