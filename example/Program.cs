// The engine's part and no more: builds the objects each scene would hold, gives them what the
// inspector would, calls Start once, runs frames and presses what a player would.
using System;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;

static class Program {
	/// <summary>
	/// Each frame stands for half a second of game time; Frames scales it by Time.timeScale, so
	/// while timeScale is 0 every Update sees a deltaTime of 0.
	/// </summary>
	const float FrameLength = 0.5f;

	static T Add<T> (string name) where T : MonoBehaviour => new GameObject(name).AddComponent<T>();

	static GameObject[] Scene (string title, params GameObject[] objects) {
		Console.WriteLine($"== {title}");
		// Start goes to the objects in the order given, once, before any frame runs.
		foreach (var o in objects) o.SendMessage("Start");
		return objects;
	}

	/// <summary>
	/// In each frame every object gets Update before any gets OnGUI, and afterEach runs after both,
	/// so it reads the state the whole frame left.
	/// </summary>
	static void Frames (GameObject[] scene, int count, Action afterEach = null) {
		for (int i = 0; i < count; i++) {
			Time.deltaTime = FrameLength * Time.timeScale;
			foreach (var o in scene) o.SendMessage("Update");
			foreach (var o in scene) o.SendMessage("OnGUI");
			afterEach?.Invoke();
		}
	}

	static void Main () {
		var click = new AudioClip { name = "click" };

		var title = Add<Wobble>("Title");
		var menu = Add<CanvasFunctions>("MenuCanvas");
		menu.buttonClip = click;
		var menuScene = Scene("Menu", Add<BannerAd_Script>("Banner").gameObject, title.gameObject, new GameObject("GameManager"), menu.gameObject);
		var heights = "";
		Frames(menuScene, 34, () => heights += title.transform.position.y + " ");
		Console.WriteLine($"Title heights: {heights}");
		// Before sign-in the tests expect only the click sound; once Activate has run and
		// authenticated is set, the same call opens the leaderboard.
		menu.Leaderboard();
		PlayGamesPlatform.Activate();
		Social.localUser.authenticated = true;
		Console.WriteLine("Player signed in");
		menu.Leaderboard();
		menu.Achievements();
		menu.PlayGame();

		var manager = Add<GameManager>("GameManager");
		manager.ScoreText = Add<Text>("ScoreText");
		manager.progressBarEmpty = new Texture2D { name = "barEmpty" };
		manager.progressBarFull = new Texture2D { name = "barFull" };
		manager.SatisfactionLevel = 25;
		var cat = Add<CatScript>("Cat");
		cat.catClip = new AudioClip { name = "meow" };
		cat.MeowTime = 1;
		cat.Sprite1 = new GameObject("Sprite1");
		cat.Sprite2 = new GameObject("Sprite2");
		var canvas = Add<CanvasFunctions>("GameCanvas");
		canvas.buttonClip = click;
		var gameScene = Scene("Game", manager.gameObject, cat.gameObject, canvas.gameObject);
		Frames(gameScene, 4, () => Console.WriteLine($"{(cat.Sprite1.activeSelf ? "Sprite1" : "Sprite2")} shows; {manager.ScoreText.text}"));
		// The tests show Pause only takes effect on the manager's next Update, so a frame runs
		// before timeScale is printed.
		canvas.Pause();
		Frames(gameScene, 1);
		Console.WriteLine($"Paused: timeScale {Time.timeScale}");
		canvas.Pause();
		Frames(gameScene, 1);
		Console.WriteLine($"Resumed: timeScale {Time.timeScale}");
		// At 100 the tests expect a win: level 2 loads and the score becomes 1000.
		manager.SatisfactionLevel = 100;
		Frames(gameScene, 1, () => Console.WriteLine(manager.ScoreText.text));

		var endScene = Scene("End", Add<CheckForTouchToMain>("TapToMain").gameObject);
		Console.WriteLine("Tap before 4 s");
		// GetMouseButtonDown reads the same held flag as GetMouseButton, so the button is let go
		// after one frame to count as one tap.
		Input.leftButton = true;
		Frames(endScene, 1);
		Input.leftButton = false;
		// Eight frames add 8 × FrameLength × timeScale; at timeScale 1 that is 4 s on top of the
		// first frame's 0.5 s.
		Frames(endScene, 8);
		Console.WriteLine("Tap after 4 s");
		Input.leftButton = true;
		Frames(endScene, 1);

		Console.WriteLine("== Game: QuitToMain, then GameOver with a press");
		canvas.QuitToMain();
		// leftButton is still set from the last tap, so this frame sees a press; the tests show a
		// lost game with a press loads level 0.
		manager.GameWin = false;
		manager.SatisfactionLevel = 0;
		manager.GameOver = true;
		Frames(gameScene, 1);
	}
}
