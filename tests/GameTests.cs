// One test a job, each driving the scripts as the example does,
// with the branches the job rests on. One class, since the engine stand-in's state is static.
using System;
using System.Collections.Generic;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this resets the shared static input, time and
	/// sign-in state first; the object list and Social.Active are not reset.
	/// </summary>
	public GameTests () {
		Time.timeScale = 1;
		Input.leftButton = false;
		Social.localUser.authenticated = false;
	}

	/// <summary>
	/// Sends everything written to Console during play into a fresh writer and returns that text,
	/// so each assertion sees only the lines that call printed.
	/// </summary>
	static string Output (Action play) {
		var output = new StringWriter();
		Console.SetOut(output);
		play();
		return output.ToString();
	}

	/// <summary>
	/// Named GameManager because GameObject.Find returns the newest object of a name; the pause
	/// test checks that a canvas started afterwards holds this very component.
	/// </summary>
	static GameManager Manager () => new GameObject("GameManager").AddComponent<GameManager>();

	/// <summary>
	/// Start is sent here, so a test that needs the canvas tied to a manager must call Manager
	/// first.
	/// </summary>
	static CanvasFunctions Canvas () {
		var canvas = new GameObject("Canvas").AddComponent<CanvasFunctions>();
		canvas.buttonClip = new AudioClip { name = "click" };
		canvas.gameObject.SendMessage("Start");
		return canvas;
	}

	[Fact]
	public void WobbleRisesFifteenThenSinksToOneBelowItsStartAndTurnsAgain () {
		var wobble = new GameObject("Title").AddComponent<Wobble>();
		wobble.transform.position = new Vector3(0, 10, 0);
		wobble.gameObject.SendMessage("Start");
		var heights = new List<float>();
		// Start position y is 10; one Update per step, with the height read after each.
		for (int i = 0; i < 34; i++) {
			wobble.gameObject.SendMessage("Update");
			heights.Add(wobble.transform.position.y);
		}
		// Heights climb by 1 per Update: 11 and 12 after the first two.
		Assert.Equal(new float[] { 11, 12 }, heights.GetRange(0, 2));
		// The top is 25, fifteen above the start, held for two Updates (indices 14 and 15) before
		// it falls.
		Assert.Equal(new float[] { 24, 25, 25, 24 }, heights.GetRange(13, 4));
		// The bottom is 9, one below the start, likewise held for two Updates before it rises
		// again.
		Assert.Equal(new float[] { 10, 9, 9, 10 }, heights.GetRange(30, 4));
	}

	[Fact]
	public void BannerStartCreatesRequestsAndShowsASmartBanner () {
		var banner = new GameObject("Banner").AddComponent<BannerAd_Script>();
		Assert.Equal("Banner SMART_BANNER created for ca-app-pub-0000000000000000/0000000000, interstitial ca-app-pub-0000000000000000/0000000001\n"
			+ "Ad requested for ca-app-pub-0000000000000000/0000000000\nBanner shown\n", Output(() => banner.gameObject.SendMessage("Start")));
	}

	[Fact]
	public void LeaderboardOpensOnlyForASignedInPlayer () {
		Manager();
		var menu = Canvas();
		Assert.Equal("Clip click played\n", Output(menu.Leaderboard));
		PlayGamesPlatform.Activate();
		Social.localUser.authenticated = true;
		Assert.Equal("Clip click played\nLeaderboard YOUR_LEADERBOARD_ID opened\n", Output(menu.Leaderboard));
	}

	[Fact]
	public void PlayGameLoadsLevelOneWithTimeRunningAndAchievementsOpen () {
		Manager();
		var menu = Canvas();
		// timeScale is zeroed first so the check below shows PlayGame sets it back to 1.
		Time.timeScale = 0;
		Assert.Equal("Clip click played\nLevel 1 loaded\n", Output(menu.PlayGame));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Clip click played\nAchievements screen opened\n", Output(menu.Achievements));
	}

	[Fact]
	public void PauseTakesEffectOnTheManagersNextUpdateAndQuitLoadsTheMenu () {
		var manager = Manager();
		var canvas = Canvas();
		Assert.Same(manager, canvas.gameManager);
		// Pause alone leaves timeScale at 1; only the manager's Update applies it, and a second
		// Pause plus Update brings it back.
		canvas.Pause();
		Assert.Equal(1, Time.timeScale);
		manager.gameObject.SendMessage("Update");
		Assert.Equal(0, Time.timeScale);
		canvas.Pause();
		manager.gameObject.SendMessage("Update");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Clip click played\nLevel 0 loaded\n", Output(canvas.QuitToMain));
	}

	[Fact]
	public void CatMeowsWhenItsTimeRunsOutAndSwapsSpritesEveryTwoSeconds () {
		var cat = new GameObject("Cat").AddComponent<CatScript>();
		cat.catClip = new AudioClip { name = "meow" };
		cat.MeowTime = 1;
		cat.Sprite1 = new GameObject("Sprite1");
		cat.Sprite2 = new GameObject("Sprite2");
		// MeowTime 1 runs out in one 1 s Update: the meow plays and MeowTime resets to 30, while
		// Sprite1 still shows.
		Time.deltaTime = 1;
		Assert.Equal("Clip meow played\n", Output(() => cat.gameObject.SendMessage("Update")));
		Assert.Equal(30, cat.MeowTime);
		Assert.True(cat.Sprite1.activeSelf);
		// A second 1 s Update makes 2 s, and the sprites swap.
		cat.gameObject.SendMessage("Update");
		Assert.False(cat.Sprite1.activeSelf);
		Assert.True(cat.Sprite2.activeSelf);
		// A 2 s step brings the total to 4 s and swaps back; MeowTime only drops from 29 to 27, so
		// no meow.
		Time.deltaTime = 2;
		Assert.Equal("", Output(() => cat.gameObject.SendMessage("Update")));
		Assert.True(cat.Sprite1.activeSelf);
		Assert.False(cat.Sprite2.activeSelf);
	}

	[Fact]
	public void TapLoadsTheMenuOnlyAfterFourSeconds () {
		var tap = new GameObject("TapToMain").AddComponent<CheckForTouchToMain>();
		Input.leftButton = true;
		// The button is held throughout: after 3 s no level loads; 2 s more makes 5 s, past 4, and
		// the same held press loads level 0.
		Time.deltaTime = 3;
		Assert.Equal("", Output(() => tap.gameObject.SendMessage("Update")));
		Time.deltaTime = 2;
		Assert.Equal("Level 0 loaded\n", Output(() => tap.gameObject.SendMessage("Update")));
	}

	[Fact]
	public void SatisfactionAtHundredWinsAndGameOverWaitsForAPress () {
		var manager = Manager();
		manager.SatisfactionLevel = 99;
		manager.GameOver = true;
		// At 99 with GameOver set and no press nothing loads, and GameTime grows by deltaTime to
		// 0.5.
		Time.deltaTime = 0.5f;
		Assert.Equal("", Output(() => manager.gameObject.SendMessage("Update")));
		Assert.Equal(0.5f, manager.GameTime);
		manager.SatisfactionLevel = 100;
		Assert.Equal("Level 2 loaded\n", Output(() => manager.gameObject.SendMessage("Update")));
		Assert.Equal(1000, manager.Score);
		// Once the win is cleared and satisfaction is 0, a press while GameOver holds loads level
		// 0.
		manager.GameWin = false;
		manager.SatisfactionLevel = 0;
		Input.leftButton = true;
		Assert.Equal("Level 0 loaded\n", Output(() => manager.gameObject.SendMessage("Update")));
	}

	[Fact]
	public void HudShowsTheScoreAndTheFullBarClippedToTheSatisfiedFraction () {
		var manager = Manager();
		manager.ScoreText = new GameObject("ScoreText").AddComponent<Text>();
		manager.progressBarEmpty = new Texture2D { name = "empty" };
		manager.progressBarFull = new Texture2D { name = "full" };
		manager.Score = 1234.9f;
		manager.SatisfactionLevel = 25;
		manager.gameObject.SendMessage("Update");
		// On a 1920 × 1080 screen the empty bar sits at y 540 and is 360 tall; the full bar's
		// group is 90 tall, 25% of 360, and clips the full box, which keeps its 360 height.
		Assert.Equal("GUI group (0, 540, 160, 360)\nGUI box (0, 0, 160, 360) empty\nGUI group (0, 270, 160, 90)\nGUI box (0, -270, 160, 360) full\n",
			Output(() => manager.gameObject.SendMessage("OnGUI")));
		// 1234.9 shows as 1234: the fraction is dropped, not rounded.
		Assert.Equal("Score: 1234", manager.ScoreText.text);
	}
}
