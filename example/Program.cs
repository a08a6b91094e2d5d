// Plays the engine's part: builds one scene around the four scripts and runs its frames.
using System;
using UnityEngine;

public class Program {
	public static void Main() {
		// Registers fire1 to fire18 in the stub's name table, where GameObject.Find and the tests
		// look them up.
		for (int i = 1; i <= 18; i++) {
			new GameObject("fire" + i);
		}
		Meny menu = new GameObject("menu").AddComponent<Meny>();
		menu.flags = new GameObject("flags");
		menu.crown = new GameObject("crown");
		menu.mouth = new GameObject("mouth");
		menu.clip = new AudioClip { name = "menu" };
		FlagMovement flag = new GameObject("flag").AddComponent<FlagMovement>();
		FollowPath walker = new GameObject("walker").AddComponent<FollowPath>();
		walker.waypoints = new Transform[] { Waypoint(10, 0, 0), Waypoint(10, 0, 10), Waypoint(0, 0, 10) };
		Trigger gate = new GameObject("gate").AddComponent<Trigger>();
		gate.clip = new AudioClip { name = "gate" };
		flag.Start();
		walker.Start();
		gate.Start();
		Time.deltaTime = 0.1f;
		// Frames 0 to 150 set Time.time to frame/10, so the scene runs from 0 to 15 seconds in the
		// same 0.1 steps as deltaTime.
		for (int frame = 0; frame <= 150; frame++) {
			Time.time = frame / 10f;
			menu.Update();
			flag.Update();
			walker.Update();
			// Only the OnGUI calls of frames 10 and 20, at 1 and 2 seconds, see a click on the
			// Play button.
			GUI.clicked = frame == 10 || frame == 20 ? "Play" : null;
			menu.OnGUI();
			MonoBehaviour.ResumeCoroutines();
			// The gate is entered twice, at 5 and 6 seconds.
			if (frame == 50 || frame == 60) {
				gate.OnTriggerEnter(new Collider());
			}
			if (frame % 10 == 0) {
				Console.WriteLine(Time.time + "s: flags " + menu.flags.transform.position + ", flag " + flag.transform.position + ", walker " + walker.transform.position);
			}
		}
	}

	static Transform Waypoint(float x, float y, float z) {
		// All waypoints share one name, so the name table keeps only the last of them.
		Transform waypoint = new GameObject("waypoint").transform;
		waypoint.position = new Vector3(x, y, z);
		return waypoint;
	}
}
