/*
 * xUnit tests that drive the game through the same text commands as the console host and check the
 * resulting objects, static fields and printed lines. The constructor sets the scripts' statics
 * and Time back, redirects Console into a buffer and reopens the menu scene. Play loads the game
 * scene straight away with a chosen level and runs its first frame, and Printed hands over and
 * empties the captured text. Each frame adds exactly 1/60 s, so frame counts convert to seconds:
 * 60 frames are one second.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests run one at a time: the engine stand-in and the scripts keep static state.
public class GameTests
{
	/// <summary>
	/// Collects every Console line (adverts, sounds, opened addresses, script prints and "no
	/// object" notices) until Printed empties it.
	/// </summary>
	private readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// Static fields outlive each test instance, so they are set back here before Program.Open
		// rebuilds the menu; the advert and pause tests count from these values.
		win_fail_collisions.lvl_compl = 0;
		win_fail_collisions.Coins_count = 0;
		win_fail_collisions.over_colid_count = 1;
		UI_Script.pause_count = 1;
		levls_scene.lvl_btn = 0;
		Time.timeScale = 1f;
		Time.time = Time.realtimeSinceStartup = 0f;
		RenderSettings.fogColor = default(Color);
		// Redirected before Open so that nothing printed while the menu is built escapes the
		// buffer.
		Console.SetOut(this.output);
		Program.Open();
	}

	private static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Run(command);
		}
	}

	private static GameObject Find(string name)
	{
		return Engine.Find(name);
	}

	// The game scene as the level select opens it, after its first frame.
	private void Play(int level)
	{
		// Set before the load because the game scene's scripts read the chosen level when they
		// start.
		levls_scene.lvl_btn = level;
		Engine.Load(2);
		// One frame runs Start and the first Update, so the timer has already lost one Step when
		// Play returns.
		Run("1");
		// The setup's output is dropped so that each test's Printed shows only what its own
		// commands print.
		this.Printed();
	}

	private string[] Printed()
	{
		// Trimming also removes the carriage return of Windows line ends.
		string[] lines = this.output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
		this.output.GetStringBuilder().Clear();
		return lines;
	}

	private static bool Unlocked(string button)
	{
		GameObject obj = Find(button);
		// Child 1 is the lock because LevelButton makes the label first.
		return obj.GetComponent<Button>().interactable && obj.GetComponent<Animator>().enabled && !obj.transform.GetChild(1).gameObject.activeSelf;
	}

	[Fact]
	public void MainMenuFillsTheBarAndOpensTheLevelSelectAndStore()
	{
		// 60 frames are one second of game time.
		Run("60");
		Assert.Equal(1 / 3.0, Find("loading_bar").GetComponent<Image>().fillAmount, 3);
		Run("menu b_like", "menu b_more", "menu b_play");
		Assert.Equal(new[] { "open: https://play.google.com/store/apps/dev?id=DEVELOPER_ID", "open: https://play.google.com/store/apps/details?id=com.example.game", "advert: banner at top", "advert: interstitial" }, this.Printed());
		Assert.Equal("levels", Engine.scene);
		// Reopening the menu checks that b_help also leads to the level select.
		Program.Open();
		Run("menu b_help");
		Assert.Equal("levels", Engine.scene);
	}

	[Fact]
	public void LevelSelectUnlocksWonLevelsAndLoadsTheChosenOne()
	{
		win_fail_collisions.lvl_compl = 1;
		// The menu message's frame only queues the load, which happens at that frame's end; the
		// extra frame runs Start in the level select.
		Run("menu b_help", "1");
		Assert.Equal(new[] { "advert: banner at top" }, this.Printed());
		Assert.False(Find("loading_panel").activeSelf);
		Assert.True(Unlocked("level2"));
		Assert.False(Find("level3").GetComponent<Button>().interactable || Find("level3").GetComponent<Animator>().enabled || !Find("lock3").activeSelf);
		// Sent without a frame, so the loading panel can be checked before the queued load happens
		// on the next Run.
		Find("levels").SendMessage("b_one", null);
		Assert.True(Find("loading_panel").activeSelf);
		Run("1");
		Assert.Equal("game", Engine.scene);
		Assert.Equal(1, levls_scene.lvl_btn);
		// The frame starts the game scene; b_Next's frame loads the level select, where b_two is
		// sent before its Start has run.
		Run("1", "ui b_Next", "levels b_two");
		// The level select's own banner advert is filtered out, leaving only b_Next's
		// interstitial.
		Assert.Equal(new[] { "advert: interstitial" }, this.Printed().Where(l => l != "advert: banner at top"));
		Assert.Equal(2, levls_scene.lvl_btn);
		Run("1", "ui b_Next", "levels b_three", "1");
		Assert.Equal(3, levls_scene.lvl_btn);
		Run("ui b_Next", "levels b_back");
		Assert.Equal("menu", Engine.scene);
	}

	[Fact]
	public void TestModeInvertsTheUnlockCheck()
	{
		win_fail_collisions.lvl_compl = 1;
		Run("menu b_help", "levels b_test");
		Assert.False(Unlocked("level2"));
		Assert.True(Unlocked("level3"));
		Run("levels b_test");
		Assert.True(Unlocked("level2"));
	}

	[Fact]
	public void LevelSetUpActivatesTheChosenLevelItsCameraAndTimer()
	{
		win_fail_collisions.lvl_compl = 2;
		// Start times for levels 1 to 3; after Play's one frame each is one Step lower, for
		// example 180 - 1/60.
		float[] timers = { 180f, 240f, 180f };
		for (int level = 1; level <= 3; level++)
		{
			this.Play(level);
			for (int i = 1; i <= 3; i++)
			{
				Assert.Equal(i == level, Find("Level" + i).activeSelf);
				Assert.Equal(i == level, Find("cam" + i).activeSelf);
			}
			Assert.Equal(timers[level - 1] - Engine.Step, win_fail_collisions.Timer_left, 3);
		}
	}

	[Fact]
	public void LockedLevelsAreNotSetUp()
	{
		// With no level won, level 2 stays inactive; with only level 1 won, a request for level 3
		// leaves Level1 active instead.
		this.Play(2);
		Assert.False(Find("Level2").activeSelf);
		win_fail_collisions.lvl_compl = 1;
		this.Play(3);
		Assert.False(Find("Level3").activeSelf);
		Assert.True(Find("Level1").activeSelf);
	}

	[Fact]
	public void TimerCountsDownAndStopsTheGameAtZero()
	{
		this.Play(1);
		// After Play's frame and these 60, 180 - 61/60 ≈ 178.98 s remain, which shows as 2:58.
		Run("60");
		Assert.Equal("2:58", Find("Timer_text").GetComponent<Text>().text);
		Assert.Equal("0", Find("Coin_text").GetComponent<Text>().text);
		// Half a second runs out after 30 of the 60 frames.
		win_fail_collisions.Timer_left = 0.5f;
		Run("60");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Find("game_over_Panel").activeSelf);
		// Of the two calls only one shows the StartApp advert.
		Run("player time_over_ads", "player time_over_ads");
		Assert.Single(this.Printed(), "advert: StartApp");
	}

	[Fact]
	public void TimerTurnsRedAtTwentySecondsAndShowsWholeSeconds()
	{
		this.Play(1);
		Text timer = Find("Timer_text").GetComponent<Text>();
		// A time scale of zero makes deltaTime zero, so each set value is shown unchanged.
		Time.timeScale = 0f;
		// 119.7 s shows as 1:59, so the seconds are cut down rather than rounded.
		win_fail_collisions.Timer_left = 119.7f;
		Run("1");
		Assert.Equal("1:59", timer.text);
		// 20.5 s is still above the limit; at exactly 20 s the text turns red and its Animator is
		// switched on.
		win_fail_collisions.Timer_left = 20.5f;
		Run("1");
		Assert.NotEqual(Color.red, timer.color);
		Assert.False(timer.GetComponent<Animator>().enabled);
		win_fail_collisions.Timer_left = 20f;
		Run("1");
		Assert.Equal(Color.red, timer.color);
		Assert.True(timer.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void ContactsFailWinAndCollectCoins()
	{
		this.Play(1);
		// A one-coin and a five-coin contact give 1 + 5 = 6.
		Run("player OnTriggerEnter coin1", "player OnTriggerEnter coin5");
		Assert.Equal("6", Find("Coin_text").GetComponent<Text>().text);
		Assert.False(Find("coin1").activeSelf || Find("coin5").activeSelf);
		Assert.Equal(new[] { "sound: coin1_sound", "coin", "sound: coin5_sound", "coin5" }, this.Printed());
		Run("player OnTriggerEnter over");
		Assert.Equal(new[] { "advert: StartApp", "GAME OVER" }, this.Printed());
		Assert.True(Find("game_over_Panel").activeSelf);
		Assert.False(Find("rcc_Canvas").activeSelf);
		// Each win is checked from a fresh level 1 game, and lvl_compl takes the won level's
		// number.
		for (int level = 1; level <= 3; level++)
		{
			this.Play(1);
			Run("player OnTriggerEnter win" + level);
			Assert.Equal(level, win_fail_collisions.lvl_compl);
			Assert.True(Find("game_win_Panel").activeSelf);
			Assert.False(Find("rcc_Canvas").activeSelf);
			Assert.Equal(new[] { "advert: Unity video", "GAME WIN" }, this.Printed());
		}
		// Winning level 1 after level 3 leaves lvl_compl at 3.
		this.Play(1);
		Run("player OnTriggerEnter win1");
		Assert.Equal(3, win_fail_collisions.lvl_compl);
	}

	[Fact]
	public void PauseAndFailAdvertsAlternate()
	{
		this.Play(1);
		// Starting from the reset counters, two pauses give the Unity video and then the
		// interstitial, and two failures give StartApp and then Heyzap.
		Run("ui b_Pause", "ui b_Resume", "ui b_Pause", "player OnTriggerEnter over", "player OnTriggerEnter over");
		Assert.Equal(new[] { "advert: Unity video", "advert: interstitial", "advert: StartApp", "advert: Heyzap" }, this.Printed().Where(l => l.StartsWith("advert")));
	}

	[Fact]
	public void PauseMenuStopsTimeSwitchesCamerasAndLeavesTheGame()
	{
		win_fail_collisions.lvl_compl = 2;
		this.Play(1);
		Run("ui b_Pause");
		Assert.True(Find("pause_panel").activeSelf);
		Assert.False(Find("rcc_Canvas").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Run("ui b_Resume");
		Assert.False(Find("pause_panel").activeSelf);
		Assert.True(Find("rcc_Canvas").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		for (int level = 1; level <= 3; level++)
		{
			this.Play(level);
			Run("ui b_camera");
			// b_camera toggles between the level's main and hood camera.
			Assert.True(Find("hood_cam" + level).activeSelf && !Find("cam" + level).activeSelf);
			Run("ui b_camera");
			Assert.True(Find("cam" + level).activeSelf && !Find("hood_cam" + level).activeSelf);
		}
		// Each button is pressed from a paused game, so the check that timeScale is 1 afterwards
		// shows that leaving restores it.
		string[] buttons = { "ui b_restart", "ui b_main", "ui b_Next" };
		string[] scenes = { "game", "menu", "levels" };
		for (int i = 0; i < 3; i++)
		{
			this.Play(1);
			Run("ui b_Pause", buttons[i]);
			Assert.Equal(scenes[i], Engine.scene);
			Assert.Equal(1f, Time.timeScale);
		}
	}

	[Fact]
	public void RunButtonRunsAndWalksTheCurrentCharacter()
	{
		win_fail_collisions.lvl_compl = 2;
		for (int level = 1; level <= 3; level++)
		{
			this.Play(level);
			// With no OTHER word, the pointer handler receives null.
			Run("run OnPointerDown");
			Assert.Equal("run", Find("character" + level).GetComponent<Animation>().clip);
			Run("run OnPointerUp");
			Assert.Equal("walk", Find("character" + level).GetComponent<Animation>().clip);
		}
	}

	[Fact]
	public void MouseLookTurnsTheCameraInItsMode()
	{
		win_fail_collisions.lvl_compl = 1;
		this.Play(1);
		Assert.True(Find("cam1").GetComponent<Rigidbody>().freezeRotation);
		// Mouse (2, 1) gives 30° of yaw and -15° of pitch, which reads as 345; 15° per unit on
		// both axes.
		Run("mouse 2 1");
		Assert.Equal("(345.0, 30.0, 0.0)", Find("cam1").transform.localEulerAngles.ToString());
		// The hood camera of level 1 turns only in yaw, and the one of level 2 only in pitch.
		Run("ui b_camera", "mouse 2 1");
		Assert.Equal("(0.0, 30.0, 0.0)", Find("hood_cam1").transform.localEulerAngles.ToString());
		this.Play(2);
		Run("ui b_camera", "mouse 2 1");
		Assert.Equal("(345.0, 0.0, 0.0)", Find("hood_cam2").transform.localEulerAngles.ToString());
	}

	[Fact]
	public void MouseLookKeepsPitchWithinItsLimits()
	{
		this.Play(1);
		// 10 units would be -150°, but the pitch stops at -60, which reads as 300; -20 then stops
		// at +60.
		Run("mouse 0 10");
		Assert.Equal(300f, Find("cam1").transform.localEulerAngles.x, 3);
		Run("mouse 0 -20");
		Assert.Equal(60f, Find("cam1").transform.localEulerAngles.x, 3);
	}

	[Fact]
	public void FpsCounterShowsTheFramesOfTheLastSecondUntilF1()
	{
		this.Play(1);
		Run("122");
		// Play's frame and these 122 give 123 frames; the labels hold only the last frame's OnGUI
		// output.
		Assert.Equal(new[] { "FPS : 61.00" }, Engine.labels);
		Run("key F1");
		Assert.Empty(Engine.labels);
		Run("key F1");
		Assert.Single(Engine.labels);
	}

	[Fact]
	public void BillboardFacesTheCameraAndHidesBehindIt()
	{
		this.Play(1);
		// move runs no frame, so "1" lets the billboard react; the tree ends up facing back toward
		// the camera at the origin, a yaw of 180.
		Run("move tree 0 5 10", "1");
		Assert.Equal("(0.0, 180.0, 0.0)", Find("tree").transform.localEulerAngles.ToString());
		Assert.True(Find("tree").GetComponent<Renderer>().enabled);
		// At z = -5 the tree is behind the camera, so its renderer is switched off.
		Run("move tree 0 0 -5", "1");
		Assert.False(Find("tree").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void FogTakesTheObjectsColour()
	{
		this.Play(1);
		Assert.Equal(Find("fog").GetComponent<Fog>().fogColor, RenderSettings.fogColor);
	}

	[Fact]
	public void LevelJumpLoadsItsScene()
	{
		this.Play(1);
		// The player's Collider is passed as the contact.
		Run("jump OnTriggerEnter player");
		Assert.Equal("menu", Engine.scene);
	}

	[Fact]
	public void RotateObjectTurnsFiveDegreesAFrame()
	{
		this.Play(1);
		// Play's frame plus two more gives 3 frames × 5° = 15°.
		Run("2");
		Assert.Equal(15f, Find("coin1").transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void SpawnerPutsBackWhatFallsBelowUnderY()
	{
		this.Play(1);
		// A height of 2 is left alone; a height of -1 is put back to 0.
		Run("move player 0 2 0", "1");
		Assert.Equal(2f, Find("player").transform.position.y);
		Run("move player 0 -1 0", "1");
		Assert.Equal(0f, Find("player").transform.position.y);
	}

	[Fact]
	public void DestroyItRemovesTheObjectAfterThreeSeconds()
	{
		this.Play(1);
		// Play's frame plus 178 is just under three seconds; three more frames pass it.
		Run("178");
		Assert.NotNull(Find("smoke"));
		Run("3");
		Assert.Null(Find("smoke"));
	}
}
