/*
 * Feeds scripted lines to Scene.Main through a redirected console and checks the printed lines.
 * Run returns one element per Print, so element 0 is the state after Start and element n the state
 * after the n-th input line. The score survives between runs through the file that PlayerPrefs
 * writes.
 */
using System;
using System.IO;
using Xunit;

public class SceneTests {

	static string[] Run(string input, params string[] args) {
		StringWriter output = new();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Scene.Main(args);
		return output.ToString().Split('\n');
	}

	[Fact]
	public void CountRaisesTheSavedScore() {
		// Without the file the first run starts from the default, and the second run reads what
		// the first saved.
		File.Delete("score");
		Assert.StartsWith("Score:1 ", Run("Count OnMouseUp")[1]);
		Assert.StartsWith("Score:1 ", Run("")[0]);
	}

	[Fact]
	public void PlayMovesTheBoxBackStopsItHomeResetsIt() {
		string[] lines = Run("Play OnMouseUp\n1\nBack OnMouseUp\n1\nHome OnMouseUp");
		Assert.StartsWith("PLAY | box 4 5 mash ", lines[2]);
		Assert.StartsWith("Back | box 4 5 ", lines[4]);
		Assert.StartsWith("Home | box 0 1 ", lines[5]);
	}

	[Fact]
	public void PointerHighlightsOrActsByPlatform() {
		Assert.Contains(" Play* ", Run("Play OnMouseEnter")[1]);
		string[] lines = Run("Play OnMouseUp\ntouch Began 150\ntouch Ended 150\ntouch Ended 999", "Android");
		Assert.Equal(lines[0], lines[1]);
		Assert.Contains(" Back* ", lines[2]);
		Assert.StartsWith("Back ", lines[3]);
		Assert.Equal(lines[3], lines[4]);
	}

	[Fact]
	public void CameraSwitchesAtThreeSeconds() {
		// 2.98 s gives 191 frames of 1/64 s, 2.984375 s in all, and 0.02 adds one frame, reaching
		// exactly 3.
		string[] lines = Run("2.98\n0.02");
		Assert.EndsWith(" Camera", lines[1]);
		Assert.EndsWith(" Player", lines[2]);
	}

	[Fact]
	public void TriggerDestroysBall() {
		Assert.EndsWith(" Trigger Camera", Run("Trigger OnTriggerEnter Ball")[1]);
	}
}
