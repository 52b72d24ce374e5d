/*
 * Drives the game through the host's text commands ("click", "load", "frames", "press", "collide"
 * and others) and then checks the scene name, game statics, PlayerPrefs, object state or printed
 * output. Some tests set statics such as selectlevel.kkmaxtime before a load. That is only sound
 * because GameTest puts every static back to its first value before each test. The timer tests
 * imply that a frame advances 1/60 s of unscaled time.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>One test for each job the game offers, through the host's scenes and commands.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void ButtonsOpenTheirScreens()
	{
		Run("click playbtn");
		Assert.Equal("steeringselection", Scene);
		Run("click steeringnext");
		Assert.Equal("levelselectionpage", Scene);
		Run("click backboardbig1");
		Assert.Equal("LEVEL1", Scene);
		JControlledCar.levelfail = true;
		// homebtn has to be activated before it can take a click, and the home button is expected
		// to clear a set levelfail flag.
		Run("activate homebtn on", "click homebtn");
		Assert.False(JControlledCar.levelfail);
		Assert.Equal("menu", Scene);
		Run("click settingsbtn");
		Assert.Equal("settingsnew", Scene);
		// The settings screen is open at this point, so the menu is loaded again before the store
		// button is clicked.
		Run("load menu", "click storebtn");
		Assert.Equal("Store", Scene);
	}

	[Fact]
	public void SteeringSideIsSavedFlippedAndPlacesTheControls()
	{
		// The first visit saves "Right" but shows the leftsteer graphic, so the saved side and the
		// visible button are opposite.
		Run("click playbtn");
		Assert.Equal("Right", PlayerPrefs.GetString("SteerSelection"));
		Assert.True(Find("leftsteer").activeSelf);
		Assert.False(Find("rightsteer").activeSelf);
		Run("load LEVEL1");
		// With "Right" saved, both pedals sit near the right edge; with "Left" saved (checked
		// below), both sit near the left edge.
		Assert.Equal(0.72f, Position("Gbrake").x);
		Assert.Equal(0.85f, Position("GDrivee").x);

		Run("load steeringselection", "click steeringbtn");
		Assert.Equal("Left", PlayerPrefs.GetString("SteerSelection"));
		Assert.True(Find("rightsteer").activeSelf);
		Assert.False(Find("leftsteer").activeSelf);
		Run("load LEVEL1");
		Assert.Equal(0.05f, Position("Gbrake").x);
		Assert.Equal(0.18f, Position("GDrivee").x);
	}

	[Fact]
	public void ALevelButtonSetsThatLevel()
	{
		Run("load levelselectionpage", "click level5");
		Assert.Equal(5, selectlevel.kkcurrentlevel);
		// The level arrays are zero-based, so level 5 reads index 4.
		Assert.Equal(selectlevel.maxgoods[4], selectlevel.goodscount);
		Assert.Equal(selectlevel.kkmaxtimearr[4], selectlevel.kkmaxtime);
		Assert.Equal("LEVEL5", selectlevel.kklevelname);
		Assert.Equal("TruckSelection", Scene);
	}

	[Fact]
	public void ClearedLevelsUnlockTrucksAndATapOnOneOpensTheLevel()
	{
		// needed[i - 2] is the cleared-level count that truck i needs. For example, with 5 levels
		// cleared, trucks 2 (needs 2) and 3 (needs 4) open, and truck 4 (needs 6) stays locked.
		int[] needed = { 2, 4, 6, 8, 10, 11 };
		for (int cleared = 1; cleared <= 11; cleared++)
		{
			// An unlock is saved as a string and stays saved, so each count starts from cleared
			// prefs.
			PlayerPrefs.DeleteAll();
			Run("prefs LevelsUnlocked " + cleared, "load TruckSelection");
			for (int i = 2; i <= 7; i++)
			{
				bool open = cleared >= needed[i - 2];
				Assert.Equal(open ? "true" : "", PlayerPrefs.GetString("Truck" + i + "UnLocked"));
				Assert.Equal(!open, Find("truck" + i + "lock").activeSelf);
				Assert.Equal(!open, Find("L" + i).activeSelf);
			}
		}

		// The loop ends with 11 levels cleared, so truck6 is open. One frame lets the Loading
		// scene open the level named in Loading.levelName, which is LEVEL1 after the reset.
		Run("click truck6", "frames 1");
		Assert.Equal("truck6", selectedBikeData.selectedbike);
		Assert.Equal("LEVEL1", Scene);
		Assert.NotNull(Find("truck6(Clone)"));
	}

	[Fact]
	public void LoadingOpensTheNamedLevel()
	{
		Loading.levelName = "LEVEL7";
		Run("load Loading", "frames 1");
		Assert.Equal("LEVEL7", Scene);
	}

	[Fact]
	public void TheLevelStartsWithTheTruckAtPlayerposAndTheCameraFollows()
	{
		Run("load LEVEL1");
		Assert.Equal(Position("Playerpos"), Position("truck3(Clone)"));
		Assert.True(JControlledCar.started);
		Assert.True(Find("NewPlayareabtns").activeSelf);
		Assert.True(Find("timerpatch").activeSelf);

		var camera = Find("Main Camera").transform;
		// Following must at least halve the camera's distance to the CubeCamara point within 30
		// frames and leave the camera facing the truck.
		float before = (camera.position - Position("CubeCamara")).magnitude;
		Run("frames 30");
		Assert.True((camera.position - Position("CubeCamara")).magnitude < before / 2);
		Assert.True((camera.forward - (Position("truck") - camera.position).normalized).magnitude < 1e-3f);
	}

	[Fact]
	public void TheTimerCountsDownAndFailsTheLevelAtZero()
	{
		// 62 seconds is shown as minutes and seconds, "01:02".
		selectlevel.kkmaxtime = 62;
		Run("load LEVEL1");
		Assert.Equal(new[] { "01:02", "Goods: 1 / 3" }, Engine.labels);
		Run("frames 3700");
		Assert.True(JControlledCar.levelfail);
		Assert.False(Find("Main Camera").GetComponent<newsmoothfollow>().enabled);
		Assert.False(Find("timerpatch").activeSelf);
	}

	[Fact]
	public void DriveAndBrakeAreHeldWhilePressedAndMoveTheTruck()
	{
		Run("load LEVEL1", "press GDrivee", "frames 30");
		Assert.True(multitouch.accelG);
		Assert.Equal(-0.04f, Find("GDrivee").transform.localScale.y);
		var truck = Find("truck3(Clone)");
		Assert.True(truck.transform.position.z > 1);
		// Braking is checked against this speed: it must more than halve it within 30 frames.
		float speed = truck.rigidbody.velocity.z;

		Run("release", "press Gbrake", "frames 30");
		Assert.True(multitouch.deAccelG);
		Assert.False(multitouch.accelG);
		Assert.True(truck.rigidbody.velocity.z < speed / 2);
	}

	[Fact]
	public void ASwipeOnTheGearSelectsReverseAndBack()
	{
		// A 76-pixel downward swipe selects reverse; RuleTests shows that 75 pixels is not enough.
		Run("load LEVEL1", "press gearset", "release 0 -76", "frames 1");
		Assert.True(changetexture.swipegear);
		Assert.Equal("Down", Find("gear").guiTexture.texture.name);
		Assert.True(Find("reversecamera1").activeSelf);
		Run("key UpArrow down", "frames 30");
		// In reverse, the up arrow moves the truck to negative z.
		Assert.True(Position("truck3(Clone)").z < 0);

		Run("press gearset", "release 0 81", "frames 1");
		Assert.False(changetexture.swipegear);
		Assert.Equal("Up", Find("gear").guiTexture.texture.name);
		Assert.False(Find("reversecamera1").activeSelf);
	}

	[Fact]
	public void ThePauseScreenResumesRestartsAndGoesHome()
	{
		Run("load LEVEL2", "activate pausescreen on", "frames 1", "activate NewPlayareabtns off");
		// Setting timeScale to 0 and muting before the resume shows that closing the pause screen
		// restores a time scale of 1 but keeps the mute.
		Time.timeScale = 0;
		mute.mute1 = true;
		Run("click closeBtn");
		Assert.True(Find("NewPlayareabtns").activeSelf);
		Assert.False(Find("pausescreen").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);

		Run("activate pausescreen on", "click mGamesBtn");
		Assert.Contains("more games", output.ToString());

		var truck = Find("truck3(Clone)");
		// Goods and time are set to values a level never starts with, so the restart is seen to
		// reload LEVEL2's entries (index 1).
		selectlevel.goodscount = 0;
		selectlevel.kkmaxtime = 1;
		Run("activate pausescreen on", "click resetBtn");
		Assert.Equal("LEVEL2", Scene);
		// The truck from before the restart has been destroyed, so UnityEngine.Object's bool
		// conversion reports false.
		Assert.False(truck);
		Assert.Equal(selectlevel.maxgoods[1], selectlevel.goodscount);
		Assert.Equal(selectlevel.kkmaxtimearr[1], selectlevel.kkmaxtime);

		Run("activate pausescreen on", "click homeBtn");
		Assert.Equal("menu", Scene);
	}

	[Fact]
	public void NextLevelAndReplaySetTheirLevel()
	{
		Run("load levelselectionpage", "click level3", "click truck1", "frames 1");
		Run("activate nextbtn on", "click nextbtn");
		Assert.Equal("TruckSelection", Scene);
		// Next after level 3 moves to level 4 (index 3) and sends the player back to truck
		// selection.
		Assert.Equal(4, selectlevel.kkcurrentlevel);
		Assert.Equal(selectlevel.kkmaxtimearr[3], selectlevel.kkmaxtime);
		Assert.Equal("LEVEL4", Loading.levelName);

		Run("click truck1", "frames 1");
		selectlevel.goodscount = 0;
		selectlevel.kkmaxtime = 1;
		Run("activate replaybtn on", "click replaybtn", "frames 1");
		Assert.Equal("LEVEL4", Scene);
		Assert.Equal(selectlevel.maxgoods[3], selectlevel.goodscount);
		Assert.Equal(selectlevel.kkmaxtimearr[3], selectlevel.kkmaxtime);
	}

	[Fact]
	public void ALoadThatFallsCostsOneGood()
	{
		Run("load LEVEL1", "collide goods1 platform");
		Assert.Equal(selectlevel.maxgoods[0] - 1, selectlevel.goodscount);
	}

	[Fact]
	public void AStoneTriggerDropsItsStone()
	{
		Run("load LEVEL1", "enter stonetrigger4 sidecoliders");
		Assert.False(Find("stonetrigger4").activeSelf);
		Run("frames 1");
		var stone = Find("fallingstone4").rigidbody;
		Assert.False(stone.isKinematic);
		Assert.False(stone.IsSleeping());
		Assert.True(Find("fallingstone3").rigidbody.isKinematic);

		// A stone flag that is already set on load leaves fallingstone2 kinematic, so that stone
		// does not drop.
		StoneTrigger.stonefalling2 = true;
		Run("load LEVEL1");
		Assert.True(Find("fallingstone2").rigidbody.isKinematic);
	}

	[Fact]
	public void TheGateRodTurnsToMinus30Over2Point5Seconds()
	{
		// At 60 frames a second, 75 frames are 1.25 s, half of 2.5 s. That puts the rod at -15°,
		// read back as 345°. After 155 frames the rod is past 2.5 s and rests at -30°, read as
		// 330°.
		Run("load LEVEL1", "enter gate sidecoliders", "frames 75");
		Assert.InRange(Find("gaterod").transform.eulerAngles.z, 344, 346);
		Run("frames 80");
		Assert.InRange(Find("gaterod").transform.eulerAngles.z, 329.99f, 330.01f);
	}

	[Fact]
	public void ACrashStopsTheCameraAndSlowsTimeFor2Seconds()
	{
		Run("load LEVEL1", "collide truck3(Clone) road_DeadPoint");
		Assert.True(Drag2.truckblast);
		Run("frames 1");
		Assert.False(Find("Main Camera").GetComponent<newsmoothfollow>().enabled);
		Assert.Equal(0.5f, Time.timeScale);
		// The slowdown is timed in scaled time. 230 frames at half speed are 1.92 s, still slowed;
		// 250 frames are 2.08 s, back to normal.
		Run("frames 230");
		Assert.Equal(0.5f, Time.timeScale);
		Run("frames 20");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SoundsPlayAndStopOnTheOneSource()
	{
		var audio = Find("Menusounds").audio;
		// Every sound uses the one source on Menusounds. A new clip replaces the last one, and
		// only playbg loops.
		Run("send Menusounds playbgPlay");
		Assert.Equal("playbg", audio.clip.name);
		Assert.True(audio.loop && audio.isPlaying);
		Run("send Menusounds crashsndPlay");
		Assert.Equal("crashsnd", audio.clip.name);
		Assert.False(audio.loop);
		// A stop message halts the source even when the clip playing (crashsnd) is a different
		// one.
		Run("send Menusounds lvlfailsndStop");
		Assert.False(audio.isPlaying);
	}

	[Fact]
	public void TheSettingsScreenAnimatesAndMutes()
	{
		Run("load settingsnew", "frames 1");
		// On the first frame, the logo is transparent and the home button is at zero scale; the
		// tweens bring both up to 1 later.
		Assert.Equal(0, Find("logo").guiTexture.color.a);
		Assert.Equal(0, Find("homebtn").transform.localScale.x);
		Run("frames 150");
		var names = new[] { "homebtn", "mutebtn", "moregamesbtn", "settings_title", "backboardbig", "logo" };
		Assert.All(names, n => Assert.Equal(1, Find(n).transform.localScale.x));

		var audio = Find("Menusounds").audio;
		// The "anim" message plays its sounds at later times: none after 33 frames, the title
		// sound after 39, and the button sound after 87.
		Run("send settingsnew anim", "frames 33");
		Assert.Null(audio.clip);
		Run("frames 6");
		Assert.Equal("titlesound", audio.clip.name);
		Run("frames 48");
		Assert.Equal("btnsnds", audio.clip.name);
		Run("frames 90");
		Assert.All(names, n => Assert.Equal((1f, 1f), (Find(n).transform.localScale.x, Find(n).guiTexture.color.a)));

		Run("click mutebtn");
		Assert.True(mute.mute1);
		Assert.Equal(0, AudioListener.volume);
		Run("click mutebtn");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void StoreButtonsAskBillingAndNothingUnlocks()
	{
		Run("load Store", "click buybtn", "click buybtn1", "click buybtn2");
		// Each of the three buy buttons prints one request line.
		Assert.Equal(3, Regex.Matches(output.ToString(), "asked for, not paid").Count);
		// Enumerable.Range(2, 6) is trucks 2 through 7.
		Assert.All(Enumerable.Range(2, 6), i => Assert.Equal("", PlayerPrefs.GetString("Truck" + i + "UnLocked")));
	}

	[Fact]
	public void MoreGamesAndShareCallTheirServices()
	{
		Run("click moregamesbtn");
		Assert.Contains("ads: more games page asked for", output.ToString());
		Run("click facebookBTN");
		Assert.Contains("share: share asked for", output.ToString());
	}

	[Fact]
	public void TheSignInCallbackSetsTheFlag()
	{
		Run("send GSConfig authenticationSucceededEvent ok");
		Assert.True(GSConfig.isSignG);
	}
}
