// The start plays the editor's part: it builds a scene's objects, then plays a frame after each action.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Seconds per frame: `wait S` plays S/dt frames rounded up (`wait 1` is 8 frames, `wait 0.1` is
/// 1), and any other line plays one frame.
/// </summary>
public static class Play {
	const float dt = 0.125f;

	public static void Main (string[] args) {
		// The first argument is the opening scene; each input line is then played and the
		// resulting state printed.
		Console.WriteLine (Open (int.Parse (args[0])));
		for (string line; (line = Console.ReadLine ()) != null;)
			Console.WriteLine (Act (line));
	}

	public static string Open (int scene) {
		// LoadLevel only marks the scene; the frame played next makes Engine swap to it, build it
		// and play its first frame.
		Application.LoadLevel (scene);
		return Act ("");
	}

	// A button's method name (none with ""), a key such as Escape, `wait S` or `hit TAG`.
	public static string Act (string line) {
		var word = line.Split (' ');
		// A word that is no KeyCode leaves key at None; a key is held through every frame of its
		// line.
		Enum.TryParse (word[0], out KeyCode key);
		// `hit` sends the Bike a collision with a new hidden object tagged by the word; any other
		// word but wait is called on each active object, listed first so that objects a handler
		// switches on don't get the same call.
		if (word[0] == "hit")
			GameObject.Find ("Bike")?.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = Make (word[1], false) });
		else if (word[0] != "wait")
			foreach (var o in GameObject.all.Where (o => o.activeSelf).ToList ())
				o.SendMessage (word[0]);
		for (float t = 0; t < (word[0] == "wait" ? float.Parse (word[1]) : dt); t += dt)
			Engine.Frame (dt, key, Build);
		return Show ();
	}

	/// <summary>
	/// Scene 0 and any other number build nothing; SelectMission and mission3 start hidden.
	/// </summary>
	static void Build (int scene) {
		if (scene == 1) {
			var m = Make ("UI").AddComponent<MissionLevel> ();
			m.SelectLevelM1 = Make ("SelectLevelM1");
			m.SelectLevelM1.AddComponent<SelectMission> ();
			m.SelectMission = Make ("SelectMission", false);
			var panel = m.SelectMission.AddComponent<levelselect> ();
			panel.lv = m.SelectMission;
			panel.miss = m.SelectLevelM1;
			m.m2lvpanel = Make ("m2lvpanel");
			m.m3lvpanel = Make ("m3lvpanel");
			m.mission3 = Make ("mission3", false);
		} else if (scene == 2)
			Make ("UI").AddComponent<SelectBike> ();
		else if (scene == 3) {
			var ui = Make ("UI").AddComponent<UIManager> ();
			ui.s1 = new Sprite { name = "bike1" };
			ui.s2 = new Sprite { name = "bike2" };
			ui.s3 = new Sprite { name = "bike3" };
			ui.PauseCanvas = Make ("PauseCanvas");
			ui.Bike = Make ("Bike");
			ui.Bike.AddComponent<SpriteRenderer> ();
			ui.Bike.AddComponent<AudioSource> ();
			var wheels = ui.Bike.AddComponent<Wheelcollision> ();
			wheels.soundbulk = new AudioClip { name = "bulk" };
			wheels.soundcar = new AudioClip { name = "car" };
			wheels.soundstone = new AudioClip { name = "stone" };
		}
	}

	/// <summary>
	/// The tag equals the name, which `hit TAG` relies on.
	/// </summary>
	static GameObject Make (string name, bool active = true) => new GameObject (name) { tag = name, activeSelf = active };

	static string Show () {
		// The bike part shows only while an active Bike has a sprite.
		var bike = GameObject.Find ("Bike")?.GetComponent<SpriteRenderer> ().sprite;
		return "scene " + Application.loadedLevel + " | time " + Time.timeScale + " | ads " + AdsCotroller.shown
			+ (bike ? " | bike " + bike.name : "")
			+ " | on:" + string.Concat (GameObject.all.Where (o => o.activeSelf).Select (o => " " + o.name));
	}
}
