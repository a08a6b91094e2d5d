/*
 * The static lines field runs Program.Main the first time the class is used, with Console
 * redirected to a StringWriter, so every test shares that one run. The tests then read the
 * captured lines and the objects still held in GameObject's static name table.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Runs the example's scene once, then checks that each script did its job in it.
public class SceneTests {
	static string[] lines = Run();

	static string[] Run() {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Main();
		return output.ToString().Split('\n');
	}

	[Fact]
	public void MenuPlaysOnceLightsAndPutsOutTheFiresAndLoadsTheLevel() {
		Assert.Single(lines, "PlayOneShot menu");
		Assert.Equal(2, lines.Count(line => line == "18"));
		Assert.False(GameObject.Find("fire18").particleSystem.enableEmission);
		Assert.Contains("Loaded level SuperScene", lines);
		Assert.True(Vector3.Distance(GameObject.Find("flags").transform.position, new Vector3(2.474386f, -20.00916f, -2.436593f)) < 0.01f);
	}

	[Fact]
	public void FlagPutsOutFifteenEmittersAndReachesItsPlace() {
		Assert.False(GameObject.Find("fire15").particleEmitter.emit);
		Assert.True(GameObject.Find("fire16").particleEmitter.emit);
		Assert.True(Vector3.Distance(GameObject.Find("flag").transform.position, new Vector3(2.474386f, -20.05149f, -2.436593f)) < 0.01f);
	}

	[Fact]
	public void WalkerGoesPastItsLastWaypointBackToTheFirst() {
		// Split('(').Last() takes the last triple on each printed line, which is the walker's
		// position. The check looks for a point with x under 9 and z between 2 and 8. Such a point
		// lies off the straight legs from the origin through the three waypoints.
		Assert.Contains(lines.Where(line => line.Contains("walker")), line => {
			string[] xyz = line.Split('(').Last().TrimEnd(')').Split(", ");
			return float.Parse(xyz[0]) < 9 && float.Parse(xyz[2]) > 2 && float.Parse(xyz[2]) < 8;
		});
	}

	[Fact]
	public void TriggerPlaysItsClipOnceThoughEnteredTwice() {
		Assert.Single(lines, "PlayOneShot gate");
	}
}
