/*
 * Checks the edge cases behind the jobs: locked trucks, flag-guarded taps, input thresholds, timer
 * rounding, goods counting, name-matched stones and triggers, the crash trigger and missing clips.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void ALockedTruckDoesNothingUntilTheShareUnlocksIt()
	{
		Run("load TruckSelection", "click truck2");
		Assert.Equal("TruckSelection", Scene);
		Assert.Null(selectedBikeData.selectedbike);

		// The share unlock opens truck2 directly; the tap then selects it and goes to Loading with
		// no frame run.
		selectedBikeData.unlockShareBike();
		Run("click truck2");
		Assert.Equal("truck2", selectedBikeData.selectedbike);
		Assert.Equal("Loading", Scene);
	}

	[Fact]
	public void AfterLevelCompleteTheFirstTapOnlyClearsTheFlag()
	{
		// The first tap on a truck is spent on clearing this flag, so only the second tap loads.
		selectedBikeData.cameFromLevelCompeter = true;
		Run("load TruckSelection", "click truck1");
		Assert.False(selectedBikeData.cameFromLevelCompeter);
		Assert.Equal("TruckSelection", Scene);
		Run("click truck1");
		Assert.Equal("Loading", Scene);
	}

	[Fact]
	public void AnySavedSideButRightCountsAsLeft()
	{
		// The saved side is compared case-sensitively: "right" gives the left-side brake position
		// and the rightsteer graphic, and a click flips it to "Right".
		Run("prefs SteerSelection right", "load LEVEL1");
		Assert.Equal(0.05f, Position("Gbrake").x);
		Run("load steeringselection");
		Assert.True(Find("rightsteer").activeSelf);
		Run("click steeringbtn");
		Assert.Equal("Right", PlayerPrefs.GetString("SteerSelection"));
	}

	[Fact]
	public void TouchesAreIgnoredWhileTheControlsAreHiddenButKeysAreNot()
	{
		Run("load LEVEL1", "touch GDrivee");
		Assert.True(multitouch.accelG);
		Run("activate NewPlayareabtns off", "touch GDrivee");
		Assert.False(multitouch.accelG);
		// Hiding the controls blocks touches but not keys, so the down arrow still sets the brake
		// flag.
		Run("key DownArrow down", "frames 1");
		Assert.True(multitouch.deAccelG);
	}

	[Fact]
	public void TheGearNeedsMoreThan75PixelsByMouseAnd2ByTouch()
	{
		Run("load LEVEL1", "press gearset", "release 0 -75", "frames 1");
		Assert.False(changetexture.swipegear);
		// A touch swipe has a much lower threshold: 1 pixel is not enough, 2 pixels is.
		Run("touch gearset 0 -1");
		Assert.False(changetexture.swipegear);
		Run("touch gearset 0 -2");
		Assert.True(changetexture.swipegear);
	}

	[Fact]
	public void TheTimerShowsTheRoundedTimeLeft()
	{
		// The display rounds rather than truncates: 59.6 s left still shows "01:00", and only 58.8
		// s shows "00:59".
		selectlevel.kkmaxtime = 90;
		// 60.4 s, then 59.6 s, then 58.8 s left.
		Run("load LEVEL1", "frames 1776");
		Assert.Equal("01:00", Engine.labels[0]);
		Run("frames 48");
		Assert.Equal("01:00", Engine.labels[0]);
		Run("frames 48");
		Assert.Equal("00:59", Engine.labels[0]);
	}

	[Fact]
	public void ALoadCostsOneGoodOnceAndTheCountStopsAtZero()
	{
		// Hitting the gate costs nothing. The platform costs one good, and a later hit on
		// road_DeadPoint by the same load costs no second good.
		Run("load LEVEL1", "collide goods1 gate", "collide goods1 platform", "collide goods1 road_DeadPoint");
		Assert.Equal(selectlevel.maxgoods[0] - 1, selectlevel.goodscount);
		selectlevel.goodscount = 0;
		// With the count at zero, losing another load leaves it at zero.
		Run("collide goods2 road_DeadPoint");
		Assert.Equal(0, selectlevel.goodscount);
	}

	[Fact]
	public void StonesAndTriggersOfAnotherNameDoNothing()
	{
		// A trigger entered by anything but sidecoliders stays active.
		Run("load LEVEL1", "enter stonetrigger1 platform");
		Assert.True(Find("stonetrigger1").activeSelf);
		Find("stonetrigger1").name = "stonetrigger7";
		// A trigger renamed out of the numbered set does not set stone 1's flag and stays active.
		Run("enter stonetrigger7 sidecoliders");
		Assert.False(StoneTrigger.stonefalling1);
		Assert.True(Find("stonetrigger7").activeSelf);

		// A stone renamed out of the set stays kinematic even with its flag set, and the flag is
		// not cleared.
		Find("fallingstone1").name = "rock";
		StoneTrigger.stonefalling1 = true;
		Run("frames 1");
		Assert.True(Find("rock").rigidbody.isKinematic);
		Assert.True(StoneTrigger.stonefalling1);
	}

	[Fact]
	public void OnlyRoadDeadPointCrashesTheTruck()
	{
		// Hitting the platform neither sets truckblast nor stops the camera.
		Run("load LEVEL1", "collide truck3(Clone) platform", "frames 1");
		Assert.False(Drag2.truckblast);
		Assert.True(Find("Main Camera").GetComponent<newsmoothfollow>().enabled);
	}

	[Fact]
	public void ASoundWithNoClipPlaysNothing()
	{
		Find("Menusounds").GetComponent<Menusounds>().titlesound = null;
		// A message for a sound with no clip leaves the current clip playing.
		Run("send Menusounds playbgPlay", "send Menusounds titlesndplay");
		Assert.Equal("playbg", Find("Menusounds").audio.clip.name);
		Assert.True(Find("Menusounds").audio.isPlaying);
	}
}
