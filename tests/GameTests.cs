/*
 * Checks Game only through the report strings Frame returns, feeding it lines as they would be
 * typed. Level starts a fresh game, clicks StartGame, plays the given lines and returns the last
 * frame's report.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	const string Over = "gameover True destroyed True";

	static string Level(params string[] lines) {
		var game = new Game();
		return lines.Aggregate(game.Frame("click:StartGame"), (_, line) => game.Frame(line));
	}

	[Fact]
	public void StartGame() {
		Assert.StartsWith("level:", new Game().Frame("click:StartGame"));
	}

	[Fact]
	public void Credits() {
		var game = new Game();
		Assert.EndsWith("True", game.Frame("click:CreditsP"));
		Assert.EndsWith("False", game.Frame("click:CreditsD"));
	}

	[Fact]
	public void Quit() {
		Console.SetIn(new StringReader("click:quitt\nclick:StartGame"));
		Game.Main();
		// Main stops after the quit click, so the second line is left unread on the console input.
		Assert.Equal("click:StartGame", Console.ReadLine());
	}

	[Fact]
	public void Run() {
		// With A and D both held the axis gives 0, yet the report keeps the -10 velocity and flip
		// from the frame with A alone.
		Assert.Contains("(-10, 0) sound False flipX True run True", Level("A", "A D"));
		Assert.Contains("(10, 0) sound False flipX False run False", Level("A", "RightArrow"));
	}

	[Fact]
	public void Jump() {
		Assert.Contains("(0, 10.3) sound True", Level("hit:W", "UpArrow"));
		Assert.Contains("(0, 0.5)", Level("hit:B", "UpArrow"));
		// Space is held in both lines, so GetButtonDown is false in the second and no jump comes.
		Assert.Contains("(0, 0)", Level("Space", "hit:B Space"));
	}

	[Fact]
	public void Push() {
		Assert.Contains("(0, 1)", Level("W", "UpArrow"));
		Assert.Contains("(0, -1)", Level("S", "DownArrow"));
	}

	[Fact]
	public void Land() {
		Assert.Contains("witcolor True", Level("hit:W"));
		Assert.Contains("witcolor False", Level("hit:W", "hit:B"));
	}

	[Fact]
	public void ColourRule() {
		Assert.EndsWith(Over, Level("hit:W", "Space", "hit:W"));
		Assert.EndsWith(Over, Level("hit:B", "Space", "hit:B"));
		Assert.EndsWith("gameover False destroyed False", Level("hit:W", "Space", "hit:B"));
	}

	[Fact]
	public void WinAndHazard() {
		var game = new Game();
		game.Frame("click:StartGame");
		var goal = game.goal.AddComponent<Collider2D>();
		// Only the player's body counts: the goal's own collider leaves win hidden, while the
		// player entering the goal, or the body entering it, shows win.
		game.goal.SendMessage("OnTriggerEnter2D", goal);
		Assert.False(game.win.activeSelf);
		game.player.SendMessage("OnTriggerEnter2D", goal);
		Assert.True(game.win.activeSelf);
		game.win.SetActive(false);
		game.goal.SendMessage("OnTriggerEnter2D", game.body);
		Assert.True(game.win.activeSelf);
		// Entering a trigger tagged Di ends the game and destroys the player.
		Assert.EndsWith(Over, Level("enter:Di"));
	}

	[Fact]
	public void PanelButtons() {
		Assert.EndsWith("gameover False destroyed False", Level("enter:Di", "click:LoadGameScene"));
		Assert.StartsWith("menu:", Level("enter:Di", "click:LoadMenuScene"));
	}
}
