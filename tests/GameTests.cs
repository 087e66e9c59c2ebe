// One short test a job, played through the example host on typed lines.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// The mouse point (400, 75) is the GUI point (400, 600 - 75 = 525), since GUI coordinates
	/// count from the top.
	/// </summary>
	const string play = "click 400 75\n"; //the title's "Play game"

	/// <summary>
	/// Console in and out are process-wide, and the scene is static, so the scene of the last run
	/// stays readable after Main returns.
	/// </summary>
	static string run(string lines, params string[] args)
	{
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(lines));
		Console.SetOut(output);
		Host.Main(args);
		return output.ToString();
	}

	static string[] shown(string output, string name)
	{
		// Matching the name plus a space separates "Player ..." lines from "play star" lines.
		return output.Split('\n').Where(line => line.StartsWith(name + " ")).ToArray();
	}

	// the object's rotation is Euler(x, y, z) in degrees
	static void turned(string name, float x, float y, float z)
	{
		System.Numerics.Quaternion expected = Quaternion.Euler(x, y, z).q, actual = GameObject.Find(name).transform.rotation.q;
		Assert.True((expected - actual).Length() < 1e-5, actual.ToString());
	}

	[Fact]
	public void titleButtonsLoadTheirScenes()
	{
		// The point (400, 300) hits no title button, so nothing besides the title loads.
		Assert.Equal("scene title\n", run("click 400 300"));
		Assert.EndsWith("scene instructions\n", run("click 400 150"));
		Assert.EndsWith("scene game\n", run(play));
	}

	[Fact]
	public void instructionsPlayLoadsGame()
	{
		Assert.EndsWith("scene instructions\nscene game\n", run("click 400 150\nclick 400 175"));
	}

	[Fact]
	public void starsCountAndMoveOnThroughTheLevels()
	{
		// The player touches 2 point stars, 1 other star, and then 10 more point stars: 12 points
		// in all, one "play star" line for each, and the last one reaches the end scene.
		string output = run(play + "touch point\ntouch point\ntouch other\nshow\n" + string.Concat(Enumerable.Repeat("touch point\n", 10)));
		Assert.Contains("points=2 ", shown(output, "Player")[0]);
		Assert.Single(shown(output, "Star")); //the point stars are destroyed, the other stays
		Assert.Equal(12, shown(output, "play").Count(line => line == "play star"));
		Assert.Contains("scene gamel2\n", output);
		Assert.Contains("scene gamel3\n", output);
		Assert.EndsWith("scene end\n", output);
	}

	[Fact]
	public void enemyOrFallingLosesAndTryAgainLoadsGame()
	{
		Assert.Contains("hasLost=True", run(play + "touch enemy\nshow"));
		// The lines -50 and -50.5 sit on either side of the fall limit, so the player has not lost
		// at the first and has lost at the second.
		string output = run(play + "move 0 -50 0\nshow\nmove 0 -50.5 0\nshow\nclick 400 100");
		string[] player = shown(output, "Player");
		Assert.Contains("hasLost=False", player[0]);
		Assert.Contains("hasLost=True", player[1]);
		Assert.Contains("button Try again? (325, 480, 150, 50)\n", output);
		Assert.EndsWith("there\nscene game\n", output); //the click loads game
	}

	[Fact]
	public void aLostLevelStaysFrozenUntilTryAgain()
	{
		foreach (int stars in new[] { 0, 3, 7 }) //lost on levels one, two and three
		{
			// While the game is lost, 10 frames of "left" leave the board unturned. After "Try
			// again?", the same 10 frames turn it 15 degrees about z.
			string output = run(play + string.Concat(Enumerable.Repeat("touch point\n", stars)) + "touch enemy\nkey left 10\nshow\nclick 400 100\nkey left 10");
			Assert.StartsWith("Board position (0, 0, 0) rotation (0, 0, 0, 1)", shown(output, "Board")[0]);
			Assert.Contains("button Try again?", output);
			turned("Board", 0, 0, 15);
		}
	}

	[Fact]
	public void endStartAgainLoadsGame()
	{
		// Twelve point stars carry the player through all three levels to the end scene, whose
		// button is then clicked at (400, 25).
		string output = run(play + string.Concat(Enumerable.Repeat("touch point\n", 12)) + "click 400 25");
		Assert.EndsWith("scene end\nscene game\n", output);
	}

	[Fact]
	public void arrowKeysTurnTheBoard()
	{
		// Holding left and right together leaves z unturned, and 10 frames of "up" give 15 degrees
		// about x.
		run(play + "key left right 10\nkey up 10");
		turned("Board", 15, 0, 0);
	}

	[Fact]
	public void mouseMovesAndTiltsTheBoard()
	{
		// After the click, the last mouse position is (400, 75). Moving to 410 gives a "Mouse X"
		// value of (410 - 400) * 0.1 = 1 for that frame.
		string output = run(play + "mouse 410 75 1\nshow", "mouse");
		Assert.StartsWith("Board position (0.025, 0, -0.625)", shown(output, "Board")[0]);
		turned("Board", 0, 0, 6); //a tenth of the way to 60 degrees
	}

	[Fact]
	public void cubeSpins()
	{
		// One frame on the title scene spins the cube.
		run("frames 1");
		turned("Cube", 0.3f, 0.6f, 0.9f);
	}
}
