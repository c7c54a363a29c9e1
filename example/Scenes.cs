// Unity's part with the game's two scenes: the objects, tags, components and inspector fields that the
// editor would set up. Scenes are not files here, so they are built in code, for the example and the tests.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	// What the scene holds, for whoever reads the screen.
	public static readonly List<GameObject> objects = new List<GameObject> ();

	/// <summary>The road-select menu; its Start runs in the first frame.</summary>
	public static SelectRoad RoadSelect () {
		Load ();
		SelectRoad menu = Make ("menu").AddComponent<SelectRoad> ();
		menu.img1 = Picture ("road 1");
		menu.img2 = Picture ("road 2");
		menu.img3 = Picture ("road 3");
		menu.img4 = Picture ("road 4");
		menu.img5 = Picture ("road 5");
		menu.img6 = Picture ("road 6");
		menu.img7 = Picture ("road 7");
		menu.img8 = Picture ("road 8");
		menu.img9 = Picture ("road 9");
		menu.img = Picture ("loading");
		menu.Button_state = Label ("Button_state", "Untagged", "");
		menu.Text_Box = Label ("Text_Box", "Untagged", "");
		menu.Button_buy = Label ("Button_buy", "Untagged", "");
		menu.price = Label ("price", "Untagged", "");
		menu.your_money = Label ("your_money", "Untagged", "");
		return menu;
	}

	/// <summary>The race scene for the level that is loaded: Offlien_Mood, or else an online race.</summary>
	public static RaceScene Race () {
		Load ();
		return new RaceScene (Application.loadedLevelName == "Offlien_Mood");
	}

	static void Load () {
		Frames.Clear ();
		objects.Clear ();
	}

	internal static GameObject Make (string name, string tag = "Untagged") {
		GameObject gameObject = new GameObject (name) { tag = tag };
		objects.Add (gameObject);
		return gameObject;
	}

	internal static Text Label (string name, string tag, string text) {
		Text label = Make (name, tag).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	internal static GameObject Picture (string name) {
		GameObject picture = Make (name);
		picture.SetActive (false);
		return picture;
	}
}

public class RaceScene {
	public readonly Text race, loop, banner;
	// The drift labels TextDrift, TextDrift1, TextDrift2 and TextDrift3: the player first, then the rivals.
	public readonly Text[] drift = new Text[4];
	public readonly Image image;
	public readonly Light light1, light2;
	public readonly GameObject startLine;
	public readonly RaceCount car;
	readonly Dictionary<string, Collider> triggers = new Dictionary<string, Collider> ();

	internal RaceScene (bool offline) {
		race = Scenes.Label ("Race", "Race", "");
		for (int i = 0; i < 4; i++)
			if (offline || i == 0 || i == 3)
				drift[i] = Scenes.Label ("drift " + (i + 1), i == 0 ? "TextDrift" : "TextDrift" + i, "0");
		if (!offline) {
			Scenes.Label ("Name", "Name", "");
			Scenes.Label ("Name3", "Name3", "");
		}
		loop = Scenes.Label ("Loop", "Loop", "1/2");
		banner = Scenes.Label ("banner", "FainshRace", "");
		banner.gameObject.AddComponent<Animation> ().clip = new AnimationClip { length = 2 };
		image = Scenes.Make ("banner image", "FainshRaceIMG").AddComponent<Image> ();
		if (offline) {
			light1 = Scenes.Make ("light 1", "flash1").AddComponent<Light> ();
			light2 = Scenes.Make ("light 2", "flash2").AddComponent<Light> ();
		}
		startLine = Scenes.Make ("start line");
		StartRace countdown = Scenes.Make ("countdown").AddComponent<StartRace> ();
		countdown.Race = race;
		countdown.Start_line = startLine;
		if (offline)
			Scenes.Make ("places").AddComponent<cul_Aracvment> ();
		foreach (string tag in new string[] { "COL", "StartAndEnd", "chack1", "chack2" })
			triggers[tag] = Scenes.Make (tag, tag).AddComponent<Collider> ();
		GameObject player = Scenes.Make ("car");
		RCCCarControllerV2 control = player.AddComponent<RCCCarControllerV2> ();
		car = player.AddComponent<RaceCount> ();
		car.carcontrol = control;
		car.Restart_button = Scenes.Picture ("Restart");
		car.Home_button = Scenes.Picture ("Home");
	}

	/// <summary>The drift scores that the game's scoring, not in this code, writes on the labels.</summary>
	public void Score (params string[] scores) {
		for (int i = 0; i < 4; i++)
			if (drift[i] != null)
				drift[i].text = scores[i];
	}

	/// <summary>The car drives into the trigger with this tag.</summary>
	public void Cross (string tag) {
		Frames.Enter (car.gameObject, triggers[tag]);
	}
}
