/*
 * Builds each scene's objects in code: Register maps the three scene names to builders, which
 * Engine.Load calls after dropping the objects not kept. Splash makes the portal object and a
 * Continue button. One and Two share Planet, which makes labels, buttons and bodies and wires them
 * into the scripts' public fields. Every object joins Engine.objects in its constructor, so the
 * build order is the order in which scripts later get Start and each frame's messages.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's scenes. Unity would load Splash, One and Two from scene files, which are not here, so
/// they are built in code with the objects, names and links that the scripts expect.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Entry i of each table belongs to feature i, so the three must keep one order and length;
	/// Land, for one, gets base cost 50 and spiritAdded 2.
	/// </summary>
	static readonly string[] features = { "Atmosphere", "Land", "Bacteria", "Organisms", "Plants", "Animals", "Humans", "Prophets", "Temples" };
	static readonly float[] baseCosts = { 5, 50, 250, 1000, 5000, 25000, 100000, 500000, 2000000 };
	static readonly float[] spiritAdded = { 0.5f, 2, 8, 30, 120, 500, 2000, 8000, 30000 };

	public static void Register ()
	{
		Engine.scenes["Splash"] = Splash;
		Engine.scenes["One"] = Planet;
		Engine.scenes["Two"] = Planet;
	}

	static void Splash ()
	{
		new GameObject("KongregateAPI").AddComponent<KongregateAPI>();
		Clickable("Continue").AddComponent<LoadGame>();
	}

	static void Planet ()
	{
		var spirit = Label("currentSpirit", string.Empty);
		Label("MessageBox", string.Empty);
		var chatBox = Label("ChatBox", string.Empty);
		// counts keeps the order of features, so the fixed indexes below pick AtmosphereCount as 0
		// and TemplesCount as 8.
		var counts = features.Select(feature => Label(feature + "Count", "0")).ToArray();
		var spotlight = new GameObject("Spotlight");
		// Spotlight starts dark at 0; the globe test expects it to brighten with the counts.
		spotlight.AddComponent<Light>().intensity = 0;
		var land = Mass("LandMass", 8.15f);
		land.renderer.material.color = new Color(0.486f, 0.486f, 0.486f);
		var humans = Mass("HumanMass", 7.5f);
		var temples = Mass("TempleMass", 6.5f);
		for (int i = 0; i < features.Length; i++)
		{
			var buy = Clickable(features[i]).AddComponent<Buy>();
			buy.baseCost = baseCosts[i];
			buy.costIncrease = 1.15f;
			buy.spiritAdded = spiritAdded[i];
			buy.lblCost = Label(features[i] + "Cost", string.Empty);
			buy.lblOwned = counts[i];
			buy.chatBox = chatBox;
			buy.spirit = spirit;
			buy.numAtmospheres = counts[0];
			buy.numLand = counts[1];
			buy.numBact = counts[2];
			buy.numOrga = counts[3];
			buy.numPlants = counts[4];
			buy.numAnim = counts[5];
			buy.numHumans = counts[6];
			buy.numProp = counts[7];
			buy.numTemples = counts[8];
			buy.spotlight = spotlight;
			buy.LandMass = land;
			buy.HumanMass = humans;
			buy.TempleMass = temples;
		}
		var booster = Clickable("SpiritBooster");
		booster.AddComponent<bonusSpirit>();
		// It is deactivated before Load wakes anything, so its Awake and OnEnable first run on
		// SetActive(true). Until then GameObject.Find skips it, which is why addSpirit gets a
		// direct link below.
		booster.SetActive(false);
		new GameObject("Spirit").AddComponent<addSpirit>().spiritBooster = booster;
		var earth = Clickable("Earth");
		earth.AddComponent<ClickSpirit>();
		earth.AddComponent<SpinEarth>();
		Clickable("SpiritBoost").AddComponent<SpiritBoost>().chatBox = chatBox;
		var audio = new GameObject("BackgroundAudio");
		audio.AddComponent<AudioSource>();
		Clickable("Music").AddComponent<StopMusic>().BackgroundAudio = audio;
		var camera = new GameObject("MainCamera");
		camera.AddComponent<Camera>().orthographicSize = 7;
		camera.AddComponent<ZoomInOut>();
		new GameObject("Moon").AddComponent<orbits>();
		new GameObject("BirdMaker").AddComponent<createBird>().bird = new GameObject("Bird");
		var save = Clickable("Save");
		var saving = save.AddComponent<autosave>();
		saving.numAtmo = counts[0];
		saving.numLand = counts[1];
		saving.numBact = counts[2];
		saving.numOrga = counts[3];
		saving.numPlants = counts[4];
		saving.numAnim = counts[5];
		saving.numHumans = counts[6];
		saving.numProp = counts[7];
		saving.numTemples = counts[8];
		saving.spirit = spirit;
		Clickable("Reset").AddComponent<resetsave>();
		var fader = new GameObject("Fader");
		fader.AddComponent<SceneFadeInOut>();
		// Starting clear matters: EndScene loads the level once alpha reaches 0.95, so an opaque
		// fader would switch at once.
		fader.AddComponent<Renderer>().material.color = Color.clear;
		string[] planets = { "PlanetOne", "PlanetTwo" };
		for (int i = 0; i < planets.Length; i++)
		{
			var switching = Clickable(planets[i]).AddComponent<switchplanet>();
			// planet is 1 for PlanetOne and 2 for PlanetTwo.
			switching.planet = i + 1;
			switching.save = save;
			switching.fader = fader;
		}
	}

	static UILabel Label (string name, string text)
	{
		var label = new GameObject(name).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static GameObject Mass (string name, float scale)
	{
		var mass = new GameObject(name);
		// It has a Renderer for colour but no Collider, so the pointer never reaches a mass.
		mass.AddComponent<Renderer>();
		mass.transform.localScale = new Vector3(scale, scale, scale);
		return mass;
	}

	/// <summary>
	/// What the player clicks carries a Collider.
	/// </summary>
	static GameObject Clickable (string name)
	{
		var clickable = new GameObject(name);
		clickable.AddComponent<Collider>();
		return clickable;
	}
}
