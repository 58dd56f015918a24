// Plays Unity's part: loads the scenes and runs a frame for each line typed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the objects of whichever scene is loaded: Load replaces them and Frame drives them, and
/// the tests read goal, win, player and body directly.
/// </summary>
public class Game {
	public GameObject credits, buttons, player, win, over, goal;
	public Collider2D body;
	public character_control_script control;

	public static void Main() {
		var game = new Game();
		// Checks quitting before reading, so once a frame sets it the loop ends without taking the
		// next line; end of input also ends it.
		for (string line; !Application.quitting && (line = Console.ReadLine()) != null;) {
			Console.WriteLine(game.Frame(line));
		}
	}

	public Game() {
		Load("mm");
	}

	void Load(string scene) {
		// Clears the pending request, or Frame would load this scene again on every later frame.
		SceneManager.asked = null;
		// A null player marks the menu: Frame then sends no player messages and reports only the
		// credits.
		player = null;
		buttons = new GameObject();
		if (scene == "mm") {
			buttons.AddComponent<mangerM>().Credits = credits = new GameObject { activeSelf = false };
			return;
		}
		buttons.AddComponent<manger>();
		player = new GameObject { tag = "player" };
		body = player.AddComponent<Collider2D>();
		control = player.AddComponent<character_control_script>();
		control.Rigidbody2Do = player.AddComponent<Rigidbody2D>();
		control.PlayerSprite = player.AddComponent<SpriteRenderer>();
		control.animo = player.AddComponent<Animator>();
		control.AudioPlayer = player.AddComponent<AudioSource>();
		control.jump = 50;
		control.movmentY = 25;
		control.win = win = new GameObject { activeSelf = false };
		control.GAEMover = over = new GameObject { activeSelf = false };
		goal = new GameObject { tag = "gam" };
		goal.AddComponent<WinZoneTrigger>().win = win;
	}

	public string Frame(string line) {
		var keys = new List<KeyCode>();
		// Fixed for the whole line, so words after one that destroys the player are still sent,
		// and Update still runs this frame.
		var alive = player?.destroyed == false;
		foreach (var word in line.Split()) {
			var part = word.Split(':');
			if (Enum.TryParse(word, out KeyCode key)) {
				keys.Add(key);
			} else if (part[0] == "click") {
				buttons.SendMessage(part[1]);
			} else if (alive && part[0] == "hit") {
				player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = part[1] } });
			} else if (alive && part[0] == "enter") {
				player.SendMessage("OnTriggerEnter2D", new GameObject { tag = part[1] }.AddComponent<Collider2D>());
				if (part[1] == goal.tag) {
					goal.SendMessage("OnTriggerEnter2D", body);
				}
			}
		}
		// Only keys named in this line are held; the previous line's set becomes the one
		// GetButtonDown compares against.
		Input.Hold(keys);
		if (alive) {
			// Cleared each frame so the report shows sound only when this frame's Update called
			// Play.
			control.AudioPlayer.isPlaying = false;
			player.SendMessage("Update");
		}
		// A scene asked for during this frame loads after Update, so this frame's report already
		// shows the new scene.
		if (SceneManager.asked != null) {
			Load(SceneManager.asked);
		}
		if (player == null) {
			return $"menu: credits {credits.activeSelf}";
		}
		var v = control.Rigidbody2Do.velocity;
		return $"level: velocity ({v.x}, {v.y}) sound {control.AudioPlayer.isPlaying} flipX {control.PlayerSprite.flipX} run {control.animo.GetBool("run")} witcolor {control.animo.GetBool("witcolor")} win {win.activeSelf} gameover {over.activeSelf} destroyed {player.destroyed}";
	}
}
