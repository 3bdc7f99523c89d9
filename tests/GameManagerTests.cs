/*
 * Each test builds a fresh Level1 and presses buttons by name through Host.Run. It lets scaled
 * game time pass with Host.Pass. It then checks panels, labels, Time.timeScale, the listener,
 * stored prefs, played clips and the loaded level name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so these tests share one class and run one at a time.
public class GameManagerTests {

	/// <summary>
	/// LevelCondition is set after the constructor, whose Host.Start clears every pref, and before
	/// Start, which the tests expect to read it.
	/// </summary>
	static Level1 Started(int levelCondition) {
		Level1 level = new Level1();
		PlayerPrefs.SetInt("LevelCondition", levelCondition);
		level.Start();
		return level;
	}

	/// <summary>
	/// The pause flag and the volume are checked together because each test expects them to move as
	/// a pair: paused at 0, or playing at 1.
	/// </summary>
	static void AssertListener(bool pause, float volume) {
		Assert.Equal(pause, AudioListener.pause);
		Assert.Equal(volume, AudioListener.volume);
	}

	[Fact]
	public void LevelStartReleasesPreySetsTheGoalAndTheTime() {
		// At level 5 the test expects 17 prey released and 13 left, which makes 30, with a goal of
		// 12 and a 350-second limit.
		Level1 picked = Started(5);
		GameObject[] released = picked.prey.Where(item => item.activeSelf).ToArray();
		Assert.Equal(17, released.Length);
		Assert.All(released, item => Assert.Null(item.transform.parent));
		Assert.Equal(13, picked.manager.prey.Cast<Transform>().Count(item => !item.gameObject.activeSelf));
		Assert.Equal(new[] { "12", "12" }, new[] { picked.current.text, picked.total.text });
		Assert.Equal(12, GameManager.currentCounter);
		Assert.Equal(350, picked.timer.total_time);

		// A second Started in the same test is safe, since Host.Start empties the scene and the
		// new Start overwrites the static currentCounter.
		Level1 all = Started(9);
		Assert.All(all.prey, item => Assert.True(item.activeSelf));
		Assert.Equal(30, all.manager.prey.Cast<Transform>().Count());
		Assert.Equal(new[] { "24", "24" }, new[] { all.current.text, all.total.text });
		Assert.Equal(24, GameManager.currentCounter);
		Assert.Equal(400, all.timer.total_time);
	}

	[Fact]
	public void UnknownLevelTakesTheLastBranchAndHidesSkipping() {
		// No LevelCondition is stored, so reading it yields 0, and the test expects all 30 prey, a
		// goal of 27 and 400 seconds.
		Level1 level = new Level1();
		level.Start();
		Assert.All(level.prey, item => Assert.True(item.activeSelf));
		Assert.Equal(new[] { "27", "27" }, new[] { level.current.text, level.total.text });
		Assert.Equal(27, GameManager.currentCounter);
		Assert.Equal(400, level.timer.total_time);
		Assert.False(level.skipPanel.activeSelf);
		Assert.False(level.child14Child0.activeSelf);
	}

	[Fact]
	public void PauseFreezesAndSilencesWithTheIconFromSound() {
		Level1 level = Started(1);
		Host.Run(level.manager, "Pause");
		Assert.True(level.pausePanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		AssertListener(true, 0);
		// With Sound unset (0) the icon is expected to show soundImage; after Sound is set to 1,
		// it shows muteImage.
		Assert.Same(level.manager.soundImage, level.icon.overrideSprite);

		PlayerPrefs.SetInt("Sound", 1);
		Host.Run(level.manager, "Pause");
		Assert.Same(level.manager.muteImage, level.icon.overrideSprite);
	}

	[Fact]
	public void ResumeLetsPlayRunWithAudioAsSoundSays() {
		Level1 level = Started(1);
		Host.Run(level.manager, "Pause");
		Host.Run(level.manager, "Resume");
		Assert.False(level.pausePanel.activeSelf);
		Assert.Equal(1, Time.timeScale);
		AssertListener(false, 1);
		// Resume is expected to play exactly one click.
		Assert.Equal(new[] { level.manager.clickButton }, level.audio.played);

		PlayerPrefs.SetInt("Sound", 1);
		Host.Run(level.manager, "Pause");
		Host.Run(level.manager, "Resume");
		// With Sound at 1, Resume is expected to leave the listener paused at volume 0.
		AssertListener(true, 0);
	}

	[Fact]
	public void SoundFlipsTheSettingTheListenerAndTheIcon() {
		Level1 level = Started(1);
		Host.Run(level.manager, "Sound");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		AssertListener(true, 0);
		Assert.Same(level.manager.muteImage, level.icon.overrideSprite);

		Host.Run(level.manager, "Sound");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		AssertListener(false, 1);
		Assert.Same(level.manager.soundImage, level.icon.overrideSprite);
	}

	/// <summary>
	/// The MainMenu button loads "MainMenu", and Restart reloads "Level1".
	/// </summary>
	[Theory]
	[InlineData("MainMenu", "MainMenu")]
	[InlineData("Restart", "Level1")]
	public void LeavingTheLevelUnfreezesShowsLoadingAndLoads(string button, string scene) {
		Level1 level = Started(1);
		Host.Run(level.manager, "Pause");
		Host.Run(level.manager, button);
		Assert.Equal(1, Time.timeScale);
		Assert.True(level.manager.loading.activeSelf);
		Assert.Equal(new[] { level.manager.clickButton }, level.audio.played);
		AssertListener(false, 1);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void SkipLevelAsksAndOnlyYesLoadsGameOverAfterThreeSeconds() {
		Level1 level = Started(1);
		Host.Run(level.manager, "SkipLevel");
		Assert.True(level.skipPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		AssertListener(true, 0);

		Host.Run(level.manager, "SkipLevelNo");
		Assert.False(level.skipPanel.activeSelf);
		Assert.Equal(1, Time.timeScale);
		AssertListener(false, 1);
		// SkipLevel and SkipLevelNo together leave exactly one clip played.
		Assert.Single(level.audio.played);

		Host.Run(level.manager, "SkipLevel");
		Host.Run(level.manager, "SkipLevelYes");
		Assert.False(level.skipPanel.activeSelf);
		Assert.True(level.manager.loading.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("Condition"));
		// Pass(2) brings gameTime to 2 and leaves the expected load pending; Pass(1) brings it to
		// 3, where due <= gameTime holds, with Time.timeScale at 1.
		Host.Pass(2);
		Assert.Null(Application.loadedLevelName);
		Host.Pass(1);
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void CameraChangeSwitchesCamerasAndTurnsCamera1OnUnderAnInactiveParent() {
		Level1 level = Started(1);
		GameObject camera1 = level.manager.camera1;
		GameObject camera2 = level.manager.camera2;
		Host.Run(level.manager, "CameraChange");
		Assert.Equal(new[] { false, true }, new[] { camera1.activeSelf, camera2.activeSelf });
		Host.Run(level.manager, "CameraChange");
		Assert.Equal(new[] { true, false }, new[] { camera1.activeSelf, camera2.activeSelf });

		GameObject rig = new GameObject("rig");
		rig.SetActive(false);
		// The stub's activeInHierarchy also checks the parents, so camera1 keeps activeSelf true
		// but is no longer active in the hierarchy.
		camera1.transform.SetParent(rig.transform);
		Host.Run(level.manager, "CameraChange");
		// The expected pair is the same as before this call.
		Assert.Equal(new[] { true, false }, new[] { camera1.activeSelf, camera2.activeSelf });
	}
}
