/*
 * Checks the edge cases behind Jobs: an unpaid buy, per-planet keys, a save off a planet, bad or
 * repeated switches, and the pickup's time-out.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class Rules : Play
{
	[Fact]
	public void ABuyWithTooLittleSpiritChangesNothingAndTheFirstCostsTheBaseCost ()
	{
		Planet();
		Do("click Temples");
		Assert.Equal("0", Text("TemplesCount"));
		// With 0 spirit the 2,000,000 temple is out of reach; the cost shows thousands separators.
		Assert.Equal("2,000,000", Text("TemplesCost"));
		Assert.Equal(1, addSpirit.spiritPerTick);
		Assert.Equal(string.Empty, Text("MessageBox"));
	}

	[Fact]
	public void PlanetTwoSavesAndLoadsTheKeysWithTwoAndLeavesPlanetOnesAlone ()
	{
		PlayerPrefs.SetFloat("Atmo", 1);
		PlayerPrefs.SetFloat("Atmo2", 3);
		Planet("Two");
		Assert.Equal("3", Text("AtmosphereCount"));
		Get<UILabel>("AtmosphereCount").text = "4";
		Do("click Save");
		Assert.Equal(4, PlayerPrefs.GetFloat("Atmo2"));
		Assert.Equal(1, PlayerPrefs.GetFloat("Atmo"));
	}

	[Fact]
	public void ASaveOnTheSplashStoresNothing ()
	{
		Planet();
		// The kept Save object survives Reset's load, so it can be clicked on the Splash, where
		// saving must write nothing.
		Object.DontDestroyOnLoad(GameObject.Find("Save"));
		Do("click Reset");
		addSpirit.spirit = 9;
		Do("click Save");
		Assert.Equal("Splash", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetFloat("Spirit"));
		Assert.False(File.Exists("PlayerPrefs.txt"));
	}

	[Fact]
	public void OnlyPlanetsOneAndTwoSwitchAndTheDisabledButtonTakesNoRepeatClick ()
	{
		Planet();
		// No scene has number 3: the button stays enabled and nothing is saved.
		Get<switchplanet>("PlanetOne").planet = 3;
		Do("click PlanetOne");
		Assert.True(Get<Collider>("PlanetOne").enabled);
		Assert.Equal("Zero", Get<switchplanet>("PlanetOne").sceneEnding);
		Assert.Equal(0, PlayerPrefs.GetFloat("SpiritPerTick"));
		Do("wait 3");
		addSpirit.spirit = 4;
		Do("click PlanetTwo");
		addSpirit.spirit = 9;
		// This repeat comes one frame later, before the fade loads Two; the button is expected to
		// be disabled by then, so Spirit must stay 4.
		Do("click PlanetTwo");
		Assert.Equal(4, PlayerPrefs.GetFloat("Spirit"));
	}

	[Fact]
	public void AnUnclickedPickupHidesAfterThirtySeconds ()
	{
		Planet();
		var pickup = Get<bonusSpirit>("SpiritBooster").gameObject;
		pickup.SetActive(true);
		// 29.9 s is 1495 frames and 0.2 s is ten more, so the thirty-second mark falls between the
		// two waits.
		Do("wait 29.9");
		Assert.True(pickup.activeSelf);
		Do("wait 0.2");
		Assert.False(pickup.activeSelf);
	}
}
