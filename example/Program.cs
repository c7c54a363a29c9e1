// Plays Unity's part: builds the road-select scene and presses its buttons as a person would, then builds
// the race scene that the menu loads and runs its frames. After each step it prints what the screen shows
// that changed, and the saved money; Unity's console (Debug.Log) goes to standard error.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

Dictionary<GameObject, string> shown = new Dictionary<GameObject, string> ();

SelectRoad menu = Scenes.RoadSelect ();
Show ("menu opens", () => Frames.Step (0.5f));
Show ("Next", menu.Next);
Show ("Next", menu.Next);
Show ("Back", menu.Back);
Show ("Buy", menu.Payment);
Show ("watch an ad", menu.show_unity_ads);
Show ("watch the other ad", menu.heyzap_voide_show);
Show ("Buy", menu.Payment);
Show ("Back", menu.Back);
Show ("Back", menu.Back);
Show ("Play", menu.Check_payment);
if (Application.loadedLevelName != "Offlien_Mood")
	return;

Console.WriteLine ("-- level " + Application.loadedLevelName + ", road " + PlayerPrefs.GetString ("Type_Road"));
RaceScene scene = Scenes.Race ();
// Each frame lasts half a second: what happens in it before it runs.
Dictionary<int, Action> race = new Dictionary<int, Action> {
	[9] = () => { scene.Score ("300", "200", "100", "50"); scene.Cross ("StartAndEnd"); },
	[10] = () => scene.Score ("300", "400", "100", "50"),
	[11] = () => scene.Cross ("COL"),
	[12] = () => { scene.Score ("300", "400", "500", "50"); scene.Cross ("StartAndEnd"); },
	[13] = () => { scene.Cross ("StartAndEnd"); scene.car.finashRihhtnow (); },
	[14] = () => { scene.Score ("300", "400", "500", "600"); scene.car.finashRihhtnow (); },
	[15] = () => scene.Cross ("StartAndEnd"),
	[16] = () => { scene.Score ("900", "400", "500", "600"); scene.Cross ("StartAndEnd"); },
	[17] = () => scene.Cross ("StartAndEnd"),
};
for (int frame = 1; Time.timeScale > 0; frame++)
	Show ("t=" + frame * 0.5f + "s", () => {
		if (race.TryGetValue (frame, out Action happens))
			happens ();
		Frames.Step (0.5f);
	});
Console.WriteLine ("-- time stopped");

void Show (string step, Action act) {
	act ();
	List<string> changes = new List<string> ();
	foreach (GameObject gameObject in Scenes.objects) {
		string now = State (gameObject);
		if (!shown.TryGetValue (gameObject, out string before) || before != now)
			changes.Add (gameObject.name + ": " + now.Replace ("\n", " / "));
		shown[gameObject] = now;
	}
	Console.WriteLine (step + " | " + string.Join (" | ", changes) + " | money " + PlayerPrefs.GetInt ("money"));
}

string State (GameObject gameObject) {
	if (!gameObject)
		return "gone";
	Text text = gameObject.GetComponent<Text> ();
	Image image = gameObject.GetComponent<Image> ();
	Light light = gameObject.GetComponent<Light> ();
	if (!gameObject.activeSelf || text != null && !text.enabled || image != null && !image.enabled)
		return "hidden";
	if (text != null)
		return "\"" + text.text + "\"" + (text.rectTransform.anchoredPosition.y != 0 ? " at y " + text.rectTransform.anchoredPosition.y : "");
	if (light != null)
		return light.enabled ? "on" : "off";
	return image != null && image.color.g == 0 ? "shown, red" : "shown";
}
