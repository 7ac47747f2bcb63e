using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-ins hold static state, so every test is in this one class and starts from empty prefs.
public class MenuTests {
	public MenuTests(){
		// xUnit builds a fresh instance for every test, so this clears the prefs before each one.
		PlayerPrefs.DeleteAll();
	}

	static string Printed(Action action){
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		// The console is restored in finally so that a throwing action does not leave later tests
		// writing into this buffer.
		try { action(); } finally { Console.SetOut(console); }
		return printed.ToString();
	}

	[Fact]
	public void FirstLaunchWritesDefaultsAndShowsTheMenu(){
		MenuScene scene = new MenuScene();
		foreach(string key in new[] { "Restart", "Stageenables", "crashed", "unlock1", "rated" }){
			Assert.True(PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == 0, key);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(scene.Menu.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("veh"));
		Assert.True(scene.Menu.activeSelf);
		Assert.False(scene.MainMenu.stageselection || scene.MainMenu.stageselectionchained);
		Assert.False(scene.Gameplaycameera.activeSelf || scene.Garadge.activeSelf || scene.Vehicle.activeSelf || scene.Gamecontroller.activeSelf);
	}

	[Fact]
	public void RestartGoesStraightBackIntoPlayOnce(){
		MenuScene scene = new MenuScene("Restart=1");
		Assert.False(scene.Menu.activeSelf);
		Assert.True(scene.Gameplaycameera.activeSelf && scene.Garadge.activeSelf && scene.Vehicle.activeSelf && scene.Gamecontroller.activeSelf);
		// Restart is reset so that only this one launch skips the menu.
		Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
	}

	[Fact]
	public void SoundButtonMutesAndUnmutesWithAClickEachTime(){
		MenuScene scene = new MenuScene();
		AudioSource music = scene.Menu.GetComponent<AudioSource>();
		string clicks = Printed(() => scene.Tap(40, 700));
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.False(music.isPlaying);
		clicks += Printed(() => scene.Tap(40, 700));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(music.isPlaying);
		// Split yields one more piece than there are matches, so two clicks give three pieces.
		Assert.Equal(2, clicks.Split("PlayClipAtPoint").Length - 1);

		scene = new MenuScene("sound=0");
		music = scene.Menu.GetComponent<AudioSource>();
		Assert.False(music.isPlaying);
		scene.Tap(40, 700);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void VehicleOneOpensTheStagesAndBackReturns(){
		MenuScene scene = new MenuScene("veh=3");
		scene.Tap(800, 500);
		Assert.True(scene.MainMenu.stageselection);
		Assert.Equal(1, PlayerPrefs.GetInt("veh"));
		Assert.True(AdsControl.Instance.showoffergameplay);
		scene.Tap(50, 50);
		Assert.False(scene.MainMenu.stageselection);
		Assert.False(AdsControl.Instance.showoffergameplay);
	}

	[Fact]
	public void LockedVehicleTwoIsUnlockedByAWatchedAd(){
		int adsShown = 0;
		Action shown = () => adsShown++;
		AdinCubeRewardedEventManager.OnAdShown += shown;
		try {
			MenuScene scene = new MenuScene();
			scene.Tap(800, 650);
			Assert.Equal(1, adsShown);
			Assert.Equal(1, PlayerPrefs.GetInt("unlock1"));
			Assert.Equal(2, PlayerPrefs.GetInt("veh"));
			Assert.True(scene.MainMenu.stageselection);

			// Prefs are not cleared between scenes in one test, so unlock1 is still 1 here and no
			// second ad should be shown.
			scene = new MenuScene("veh=1");
			scene.Tap(800, 650);
			Assert.Equal(1, adsShown);
			Assert.Equal(2, PlayerPrefs.GetInt("veh"));
			Assert.True(scene.MainMenu.stageselection);
		} finally {
			// The event is static, so the handler is removed even on failure or it would keep
			// counting in later tests.
			AdinCubeRewardedEventManager.OnAdShown -= shown;
		}
	}

	[Fact]
	public void RateUsSelectsVehicleThreeAndOpensTheLinkOnce(){
		MenuScene scene = new MenuScene();
		Assert.Contains("OpenURL", Printed(() => scene.Tap(300, 650)));
		Assert.Equal(1, PlayerPrefs.GetInt("rated"));
		Assert.Equal(3, PlayerPrefs.GetInt("veh"));
		Assert.True(scene.MainMenu.stageselection);

		// rated is still 1 from the first tap, so this tap must select the vehicle without opening
		// the link again.
		scene = new MenuScene("veh=1");
		Assert.DoesNotContain("OpenURL", Printed(() => scene.Tap(300, 650)));
		Assert.Equal(3, PlayerPrefs.GetInt("veh"));
		Assert.True(scene.MainMenu.stageselection);
	}

	[Fact]
	public void NormalStagesLoadUpToTheProgress(){
		MenuScene scene = new MenuScene("Stageenables=5");
		scene.Tap(800, 500);
		scene.Tap(840, 250);
		// A tap on a stage past the progress leaves loadedLevel at 0.
		Assert.Equal(0, Application.loadedLevel);
		scene.Tap(700, 250);
		Assert.Equal(4, Application.loadedLevel);

		scene = new MenuScene("Stageenables=5");
		scene.Tap(800, 500);
		scene.Tap(180, 250);
		Assert.False(scene.Menu.activeSelf);
		Assert.True(scene.Gameplaycameera.activeSelf && scene.Garadge.activeSelf && scene.Vehicle.activeSelf && scene.Gamecontroller.activeSelf);

		// Progress past the last normal stage keeps every normal stage open.
		scene = new MenuScene("Stageenables=10");
		scene.Tap(800, 500);
		scene.Tap(480, 500);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void ChainedStagesLoadFromLevelNine(){
		MenuScene scene = new MenuScene();
		scene.Tap(800, 380);
		Assert.True(scene.MainMenu.stageselectionchained);
		scene.Tap(180, 250);
		Assert.Equal(9, Application.loadedLevel);

		scene = new MenuScene("Stageenables=12");
		scene.Tap(800, 380);
		scene.Tap(700, 250);
		Assert.Equal(0, Application.loadedLevel);
		scene.Tap(570, 250);
		Assert.Equal(12, Application.loadedLevel);

		scene = new MenuScene("Stageenables=16");
		scene.Tap(800, 380);
		scene.Tap(220, 500);
		Assert.Equal(15, Application.loadedLevel);
	}

	// A placeholder below the progress must not take the tap meant for the live button drawn over
	// it, and the buttons after the disabled blocks must react again.
	[Fact]
	public void DisabledPlaceholdersLetTheLiveButtonsAndBackThrough(){
		MenuScene scene = new MenuScene("Stageenables=5");
		scene.Tap(800, 500);
		scene.Tap(310, 250);
		Assert.Equal(1, Application.loadedLevel);

		scene = new MenuScene("Stageenables=10");
		scene.Tap(800, 500);
		scene.Tap(50, 50);
		Assert.False(scene.MainMenu.stageselection);
	}

	[Fact]
	public void RewardedSceneStopsReactingOnceTheMenuIsOff(){
		MenuScene scene = new MenuScene();
		scene.Tap(800, 500);
		scene.Tap(180, 250);
		// Play was entered above, so the menu is off when the ad reports its reward.
		AdinCube.Rewarded.Show();
		Assert.Equal(0, PlayerPrefs.GetInt("unlock1"));
	}
}
