// Does the Unity editor's part: builds the levels the scripts load and plays them from typed lines (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Host {

	/// <summary>
	/// Each line is either "click Name", which runs any pending Awake and Start and sends
	/// OnMouseDown to the first object of that name, or a run of frames; after either, every
	/// object's state is printed in creation order.
	/// </summary>
	public static void Main () {
		Build ("Title");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ');
			if (words[0] == "click") {
				Engine.Wake ();
				GameObject.Find (words[1]).SendMessage ("OnMouseDown");
			} else {
				// "Mouse x y" sets both axes and holds no keys; any other line holds every word
				// but the last as a KeyCode and zeroes the axes, so "W A 10" holds W and A for 10
				// frames and "1" runs one frame with nothing held.
				bool mouse = words[0] == "Mouse";
				Input.axes["Mouse X"] = mouse ? float.Parse (words[1]) : 0;
				Input.axes["Mouse Y"] = mouse ? float.Parse (words[2]) : 0;
				Input.held = mouse ? new HashSet<KeyCode> () : words[..^1].Select (Enum.Parse<KeyCode>).ToHashSet ();
				for (int frame = 0; frame < int.Parse (words[^1]); frame++) {
					// Held keys count as pressed only on the first frame, so GetKeyDown fires once
					// per line while GetKey stays true.
					Input.pressed = frame == 0 ? Input.held : new HashSet<KeyCode> ();
					Engine.Frame ();
					// A level requested during a frame is built at once, and the line's remaining
					// frames run on the new objects.
					if (Application.loading != null) {
						Build (Application.loading);
					}
				}
			}
			foreach (GameObject thing in GameObject.all) {
				string shown = thing.name + " at " + thing.transform.position;
				if (thing.name == "Main Camera") {
					shown += " facing " + thing.transform.forward;
				}
				enemyManager enemy = thing.GetComponent<enemyManager> ();
				if (enemy != null) {
					// renderer returns the first Renderer, which is the plain one Enemy adds
					// before the TrailRenderer.
					shown += " tagged " + enemy.tagged + " dead " + enemy.dead + " shown " + thing.renderer.enabled;
				}
				Console.WriteLine (shown);
			}
		}
	}

	static void Build (string level) {
		// Clearing the request keeps the frame loop from rebuilding again; any name but _Scene_0
		// gives the title screen.
		Application.loading = null;
		GameObject.all.Clear ();
		if (level != "_Scene_0") {
			Make ("Title", 0, 0, 0).AddComponent<gameBegin> ();
			return;
		}
		Make ("Main Camera", 0, 0, 0).AddComponent<gameManager> ();
		GameObject scout = Make ("Scout", 0, 0, 0);
		scout.tag = "PlayerCont";
		scout.AddComponent<Collider> ();
		scout.AddComponent<Rigidbody> ();
		scout.AddComponent<playerManager> ();
		Make ("SniperSpot", -20, 10, 0).AddComponent<sniperManager> ();
		GameObject crate = Make ("Crate", 10, 0, 0);
		// A scale of 12 gives the crate's collider a radius of 6.
		crate.transform.lossyScale = new Vector3 (12, 12, 12);
		crate.AddComponent<Collider> ();
		crate.AddComponent<clickManager> ();
		GameObject finish = Make ("Finish", -10, 0, 0);
		finish.AddComponent<Collider> ().isTrigger = true;
		finish.AddComponent<finishLevel> ();
		Enemy ("Enemy1", -5, 5);
		Enemy ("Enemy2", 5, -5);
	}

	static void Enemy (string name, float start, float end) {
		GameObject enemy = Make (name, 20, 0, start);
		enemy.AddComponent<Collider> ();
		enemy.AddComponent<Rigidbody> ();
		enemy.AddComponent<Renderer> ();
		enemy.AddComponent<Light> ();
		enemy.AddComponent<TrailRenderer> ().enabled = false;
		enemyManager patrol = enemy.AddComponent<enemyManager> ();
		patrol.start = start;
		patrol.end = end;
	}

	static GameObject Make (string name, float x, float y, float z) {
		GameObject made = new GameObject (name);
		made.transform.position = new Vector3 (x, y, z);
		return made;
	}
}
