/*
 * Runs the host on typed lines and checks what it prints: each case swaps the console for the
 * given input, runs Main until the input ends, then looks for every expected fragment in the whole
 * output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Jobs {

	[Theory]
	[InlineData ("W 5\nReturn 1", "Title at (0.0, 0.0, 0.0)\nMain Camera")]
	[InlineData ("Return 1\nW A 10\n1", "(-4.0, 3.0, 1.0) facing (0.9, -0.5, 0.0)\nScout at (1.0, 0.0, 1.0)")]
	[InlineData ("Return 1\nclick Enemy1", "-5.0) tagged True dead False shown True\nEnemy2 at (20.0, 0.0, 5.0) tagged False dead False")]
	[InlineData ("Return 1\nclick Enemy1\nAlpha2 1\nW 5\nAlpha1 1\nW 5", "-4.9) tagged True dead False shown True\nEnemy2 at (20.0, 0.0, 5.0) tagged False dead False shown False", "Scout at (0.5, 0.0, 0.0)", "3.9) tagged False dead False shown True")]
	[InlineData ("Return 1\nAlpha2 1\nMouse 10 0 5", "(-20.0, 10.0, 10.0) facing (1.0, -0.1, -0.1)", "(-15.8, 10.0, 9.1) facing (0.8, -0.1, -0.5)")]
	[InlineData ("Return 1\n250", "-0.6) tagged False dead False shown True\nEnemy2 at (20.0, 0.0, 0.7)")]
	[InlineData ("Return 1\nA 100", "player dead\nMain Camera at (-5.0, 3.0, 1.1)")]
	[InlineData ("Return 1\nS 100", "You are Winner\nMain Camera at (-5.8, 3.0, 0.0)")]
	[InlineData ("Return 1\nclick Crate", "click\nMain Camera")]
	public void Plays (string lines, params string[] seen) {
		StringWriter output = new StringWriter ();
		Console.SetIn (new StringReader (lines));
		Console.SetOut (output);
		Host.Main ();
		// Assert.Contains matches substrings, so a fragment such as "-5.0) tagged True" can begin
		// partway through an object's line and run across the line break into the next one.
		foreach (string line in seen) {
			Assert.Contains (line, output.ToString ());
		}
	}

	[Fact]
	public void ShotKnocksTheEnemyAwayWithItsTrailOn () {
		// Calling Plays leaves the last built level in GameObject.all, so Find still reaches
		// Enemy2 afterwards.
		Plays ("Return 1\nAlpha2 1\nclick Enemy2\n5", "7.0) tagged False dead True");
		Assert.True (GameObject.Find ("Enemy2").GetComponent<TrailRenderer> ().enabled);
	}
}
