/*
 * Checks each job end to end: a test loads a scene with Engine.Load or Planet, feeds host commands
 * through Do, and reads labels, components, PlayerPrefs, the prefs file or the captured page. A
 * frame is 0.02 s, so wait 0.12 runs six frames and wait 1 runs fifty.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, as a player would see it.
/// </summary>
public class Jobs : Play
{
	[Fact]
	public void PassiveIncomePaysAThirdOfSpiritPerTickEachTenthOfASecondAndAtLeastOne ()
	{
		Engine.Load("One");
		// After six frames one tick has passed: spirit is 1/3, shown as 0, and a spiritPerTick of
		// 1 reads 3.0/sec.
		Do("wait 0.12");
		Assert.Equal(1, addSpirit.spiritPerTick);
		Assert.Equal(1 / 3.0, addSpirit.spirit, 5);
		Assert.Equal("0\n3.0/sec", Text("currentSpirit"));
	}

	[Fact]
	public void ClickingThePlanetAddsOneSpirit ()
	{
		Planet();
		Do("click Earth");
		Assert.Equal(1, addSpirit.spirit, 5);
	}

	[Fact]
	public void BuyingAFeatureCountsItChargesItsCostAndTellsAJoke ()
	{
		// Starting with 60, Land's base cost of 50 leaves 10, and its spiritAdded of 2 lifts
		// spiritPerTick from 1 to 3.
		PlayerPrefs.SetFloat("Spirit", 60);
		Planet();
		Do("click Land");
		Assert.Equal("1", Text("LandCount"));
		Assert.Equal(10, addSpirit.spirit, 5);
		Assert.Equal(3, addSpirit.spiritPerTick);
		Assert.Equal("58", Text("LandCost"));
		Assert.NotEqual(string.Empty, Text("MessageBox"));
	}

	[Fact]
	public void HoveringABuyButtonTellsWhatItAdds ()
	{
		Planet();
		Do("hover Land on");
		Assert.Equal("Adds 6.0/sec", Text("ChatBox"));
		Do("hover Land off");
		Assert.Equal(string.Empty, Text("ChatBox"));
	}

	[Fact]
	public void TheGlobeFollowsTheCounts ()
	{
		Planet();
		// The counts are written straight on the labels, with no buying, so only the globe's
		// reaction to the label text is tested.
		Get<UILabel>("AtmosphereCount").text = "15";
		Get<UILabel>("LandCount").text = "14";
		Get<UILabel>("PlantsCount").text = "10";
		Get<UILabel>("HumansCount").text = "13";
		Get<UILabel>("TemplesCount").text = "9";
		Do("wait 1");
		Assert.InRange(Get<Light>("Spotlight").intensity, 0.1f, 0.5f);
		Assert.InRange(Get<Transform>("LandMass").localScale.z, 9.2f, 9.55f);
		Assert.InRange(Get<Transform>("HumanMass").localScale.y, 8.5f, 9.36f);
		Assert.InRange(Get<Transform>("TempleMass").localScale.x, 8.5f, 9.5f);
		var colour = Get<Renderer>("LandMass").material.color;
		Assert.Equal(0.386f, colour.r, 3);
		Assert.Equal(0.486f, colour.g, 3);
		Assert.Equal(0.386f, colour.b, 3);
	}

	[Fact]
	public void HoveringTheBoostDoublesIncomeUntilLeft ()
	{
		Planet();
		// While hovered, a tick adds 2/3 instead of 1/3 and the rate reads 6.0/sec, twice the
		// plain 3.0.
		Do("hover SpiritBoost on", "wait 0.1");
		Assert.Equal(2 / 3.0, addSpirit.spirit, 5);
		Assert.Equal("1\n6.0/sec", Text("currentSpirit"));
		Do("hover SpiritBoost off");
		Assert.Equal(1, addSpirit.spiritBoost);
	}

	[Fact]
	public void ClickingTheBonusPickupGivesABonusThatDecaysTowardOne ()
	{
		Planet();
		var pickup = Get<bonusSpirit>("SpiritBooster").gameObject;
		// Load left the pickup inactive, so the test wakes it; until then Find and Pointed would
		// skip it.
		pickup.SetActive(true);
		Do("click SpiritBooster");
		Assert.False(pickup.activeSelf);
		Assert.InRange(addSpirit.bonusMultiplier, 2.9f, 2.99f);
		Do("wait 10");
		Assert.InRange(addSpirit.bonusMultiplier, 1.001f, 1.1f);
	}

	[Fact]
	public void SavingStoresTheCountsOnDiskAndSendsTheTemplesStatWhileThereAreTemples ()
	{
		Planet();
		Get<UILabel>("AtmosphereCount").text = "2";
		Do("click Save");
		Assert.Equal(2, PlayerPrefs.GetFloat("Atmo"));
		Assert.Contains("Atmo=2", File.ReadAllLines("PlayerPrefs.txt"));
		Assert.DoesNotContain("kongregate.stats.submit", page.ToString());
		Get<UILabel>("AtmosphereCount").text = "4";
		Get<UILabel>("TemplesCount").text = "3";
		// There is no click here: within these 250 frames the count 4 is saved on its own, and the
		// temples stat goes out now that there are three.
		Do("wait 5");
		Assert.Equal(4, PlayerPrefs.GetFloat("Atmo"));
		Assert.Contains("kongregate.stats.submit(\"Number of Temples\", 3)", page.ToString());
	}

	[Fact]
	public void APlanetLoadsItsSavedProgress ()
	{
		PlayerPrefs.SetFloat("Atmo", 2);
		PlayerPrefs.SetFloat("Spirit", 40);
		PlayerPrefs.SetFloat("SpiritPerTick", 4);
		Engine.Load("One");
		Assert.Equal("2", Text("AtmosphereCount"));
		Assert.Equal(2, Get<Buy>("Atmosphere").numOwned);
		// This is asserted right after Load, with no frame run, so Awake, OnEnable or Start
		// already apply the saved count.
		Assert.Equal("12", Text("AtmosphereCost"));
		Assert.Equal(40, addSpirit.spirit);
		Assert.Equal(4, addSpirit.spiritPerTick);
	}

	[Fact]
	public void ContinuingFromTheSplashLoadsPlanetOneWithTheSavedProgress ()
	{
		PlayerPrefs.SetFloat("Land", 3);
		Engine.Load("Splash");
		Do("click Continue");
		Assert.Equal("One", Application.loadedLevelName);
		Assert.Equal("3", Text("LandCount"));
	}

	[Fact]
	public void ResettingDeletesEveryKeyAndGoesToTheSplash ()
	{
		Planet();
		Do("click Save", "click Reset");
		Assert.Equal("Splash", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetFloat("SpiritPerTick"));
		Assert.False(File.Exists("PlayerPrefs.txt"));
	}

	[Fact]
	public void SwitchingPlanetSavesFadesToBlackAndLoadsTheOtherPlanet ()
	{
		Planet();
		Get<UILabel>("AtmosphereCount").text = "2";
		// EndScene lerps alpha by t = 1.5 × 0.02 = 0.03 a call, so after n calls alpha is 1 −
		// 0.97^n. At one call a frame that is about 0.78 after fifty frames, and 0.95 only after
		// about 99, within the wait 2 below.
		Do("click PlanetTwo", "wait 1");
		Assert.Equal(2, PlayerPrefs.GetFloat("Atmo"));
		Assert.Equal("One", Application.loadedLevelName);
		Assert.InRange(Get<Renderer>("Fader").material.color.a, 0.5f, 0.95f);
		Do("wait 2");
		Assert.Equal("Two", Application.loadedLevelName);
		// Two reads its own keys, none of them saved, so its count starts at 0.
		Assert.Equal("0", Text("AtmosphereCount"));
	}

	[Fact]
	public void TheMusicButtonMutesAndUnmutes ()
	{
		Planet();
		Do("click Music");
		Assert.True(Get<AudioSource>("BackgroundAudio").mute);
		Do("click Music");
		Assert.False(Get<AudioSource>("BackgroundAudio").mute);
	}

	[Fact]
	public void ZoomingChangesTheCameraSizeWithinFiveToTen ()
	{
		Planet();
		Do("scroll up");
		Assert.Equal(6, Camera.main.orthographicSize);
		// From 6, two up keys stop at 5; the later downs would pass 10 but stop there.
		Do("key up", "key up");
		Assert.Equal(5, Camera.main.orthographicSize);
		Do("scroll down", "key down", "key down", "key down", "key down", "scroll down");
		Assert.Equal(10, Camera.main.orthographicSize);
	}

	[Fact]
	public void TheSceneTurnsAtItsRatesPerSecond ()
	{
		Planet();
		var earth = Get<Transform>("Earth").eulerAngles;
		Do("wait 1");
		var turned = Get<Transform>("Earth").eulerAngles;
		// Earth's turn is measured over the wait's fifty frames, so it equals its rate per second.
		// The Moon and the bird start at 0 and also count Planet's frame, 51 frames or 1.02 s.
		Assert.Equal(-1.5f, turned.x - earth.x, 3);
		Assert.Equal(3.5f, turned.y - earth.y, 3);
		Assert.Equal(1.02f * 5, Get<Transform>("Moon").eulerAngles.y, 3);
		var bird = Get<Transform>("Bird");
		Assert.Equal(1.02f * 20, bird.eulerAngles.y, 3);
		Assert.Equal(0.5f, bird.position.y);
		Assert.Equal(1.5f, bird.localScale.y);
		Assert.NotNull(GameObject.Find("Sphere"));
	}

	[Fact]
	public void ThePortalSignInSetsTheUserAndSurvivesSceneLoads ()
	{
		Engine.Load("Splash");
		Assert.Contains("kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded')", page.ToString());
		// The sign-in string goes to OnKongregateAPILoaded. Planet builds no KongregateAPI, so
		// finding one on One means it was kept through the load.
		Do("page 7|alice|abc", "click Continue");
		var portal = Get<KongregateAPI>("KongregateAPI");
		Assert.Equal("One", Application.loadedLevelName);
		Assert.Equal(7, portal.userId);
		Assert.Equal("alice", KongregateAPI.username);
		Assert.Equal("abc", portal.gameAuthToken);
	}
}
