/*
 * Drives one purchasable item in a clicker economy. Start restores the saved counts for scene One
 * or Two and sets the opening price. OnClick spends spirit from the static addSpirit fields,
 * raises the income rate and the price, and posts a random message picked by this GameObject's
 * name. OnHover previews the income a purchase adds. Update reads the shared count labels every
 * frame and eases the spotlight and the land, human and temple objects toward targets derived from
 * those counts.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Buy : MonoBehaviour
{
	/// <summary>
	/// Owned count for this item, mirrored as text in lblOwned; it also feeds the price formula.
	/// </summary>
	public float numOwned;
	/// <summary>
	/// Current price in spirit, compared against and subtracted from the static double
	/// addSpirit.spirit.
	/// </summary>
	public double cost;
	public UILabel lblCost;
	public UILabel lblOwned;
	public UILabel chatBox;
	/// <summary>
	/// Added to addSpirit.spiritPerTick on each successful purchase.
	/// </summary>
	public float spiritAdded;
	/// <summary>
	/// Together with baseCost, sets a price that grows linearly with numOwned.
	/// </summary>
	public float costIncrease;
	public float baseCost;
	/// <summary>
	/// Count labels shared by all items; Update parses their text with float.Parse each frame, so
	/// they must hold numeric text.
	/// </summary>
	public UILabel numAtmospheres;
	public UILabel numLand;
	public UILabel numPlants;
	public UILabel numHumans;
	public UILabel numTemples;
	/// <summary>
	/// Scene objects that Update eases toward sizes, or toward a light intensity, derived from the
	/// count labels.
	/// </summary>
	public GameObject spotlight;
	public GameObject LandMass;
	public GameObject HumanMass;
	public GameObject TempleMass;
	public UILabel numBact;
	public UILabel numOrga;
	public UILabel numAnim;
	public UILabel numProp;
	public UILabel spirit;
	/// <summary>
	/// Last message index drawn in OnClick, from 1 to 9.
	/// </summary>
	public int rand;
	
	/// <summary>
	/// The restore has to come before numOwned is read from lblOwned, so that a label filled from
	/// saved data gives the restored count.
	/// </summary>
	public virtual void Start ()
	{
		// PlayerPrefs.GetFloat returns 0 for a missing key, so a first run shows 0 for every
		// count.
		if (Application.loadedLevelName == "One")
		{
			// Spirit and income use the same keys in both scenes; only the item counts carry a
			// per-scene suffix.
			addSpirit.spirit = PlayerPrefs.GetFloat("Spirit");
			addSpirit.spiritPerTick = PlayerPrefs.GetFloat("SpiritPerTick");
			
			numAtmospheres.text = PlayerPrefs.GetFloat("Atmo").ToString();
			numLand.text = PlayerPrefs.GetFloat("Land").ToString();
			numBact.text = PlayerPrefs.GetFloat("Bact").ToString();
			numOrga.text = PlayerPrefs.GetFloat("Orga").ToString();
			numPlants.text = PlayerPrefs.GetFloat("Plants").ToString();
			numAnim.text = PlayerPrefs.GetFloat("Anim").ToString();
			numHumans.text = PlayerPrefs.GetFloat("Humans").ToString();
			numProp.text = PlayerPrefs.GetFloat("Prop").ToString();
			numTemples.text = PlayerPrefs.GetFloat("Temples").ToString();
		}
		
		// Scene Two reads the same counts from keys ending in 2, which keeps the two scenes'
		// progress apart.
		if (Application.loadedLevelName == "Two")
		{
			addSpirit.spirit = PlayerPrefs.GetFloat("Spirit");
			addSpirit.spiritPerTick = PlayerPrefs.GetFloat("SpiritPerTick");
			
			numAtmospheres.text = PlayerPrefs.GetFloat("Atmo2").ToString();
			numLand.text = PlayerPrefs.GetFloat("Land2").ToString();
			numBact.text = PlayerPrefs.GetFloat("Bact2").ToString();
			numOrga.text = PlayerPrefs.GetFloat("Orga2").ToString();
			numPlants.text = PlayerPrefs.GetFloat("Plants2").ToString();
			numAnim.text = PlayerPrefs.GetFloat("Anim2").ToString();
			numHumans.text = PlayerPrefs.GetFloat("Humans2").ToString();
			numProp.text = PlayerPrefs.GetFloat("Prop2").ToString();
			numTemples.text = PlayerPrefs.GetFloat("Temples2").ToString();
		}

		
		// numOwned comes from whatever lblOwned shows at this point, and parseFloat is used to
		// turn the label's text into a number.
		numOwned = UnityBuiltins.parseFloat(lblOwned.text);
		
		// Example: baseCost 10, costIncrease 1.5, numOwned 2 gives 30. With zero owned, the branch
		// falls back to baseCost instead of a price of 0.
		if (numOwned > 0)
			cost = Mathf.Abs(baseCost * costIncrease * numOwned);
		else
			cost = baseCost;
		
		// The n0 format shows no decimals and groups thousands, so the displayed price is rounded
		// while cost keeps its fraction.
		lblCost.text = cost.ToString("n0");
	}
	
	/// <summary>
	/// A purchase only goes through when the player can afford it. Otherwise nothing changes, and
	/// no message is shown.
	/// </summary>
	public virtual void OnClick ()
	{		
		if (addSpirit.spirit >= cost)
		{
			numOwned = numOwned + 1;
			lblOwned.text = numOwned.ToString();
			
			// The old price is subtracted before cost is recomputed, so the player pays the price
			// that was shown.
			addSpirit.spirit -= cost;
			addSpirit.spiritPerTick += spiritAdded;
			
			// Recomputed with the incremented count. Example: baseCost 10, costIncrease 1.5, going
			// from 1 to 2 owned moves the price from 15 to 30.
			cost = Mathf.Abs(baseCost * costIncrease * numOwned);
			lblCost.text = cost.ToString("n0");
			// A GameObject named MessageBox with a UILabel must exist. Find returns null
			// otherwise, and the GetComponent calls below would throw.
			var messageBox = GameObject.Find("MessageBox");
			
			// The int overload of Random.Range excludes the upper bound, so rand is 1 to 9 and
			// each case below can be hit. Every draw sets a message when the name matches.
			rand = UnityEngine.Random.Range(1,10);
			Debug.Log(rand);
			
			// The GameObject's name picks the message table. The checks are separate ifs, but the
			// names differ, so at most one block runs; a name matching none leaves the previous
			// message in place.
			if (this.name == "Atmosphere")
			{
				switch(rand)
				{
				case 1:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "You've added oxygen to your atmosphere that, one day, idiots will waste talking about Justin Bieber and the Kardashians.";
					break;
				case 2:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "All my life I thought air was free... until I bought a bag of potato chips.";
					break;
				case 3:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Oxygen was discovered in 1773. Thank God you were born after 1773. You would have died without it!";
					break;
				case 4:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "People say you can\'t live without love, but oxygen seems more important.";
					break;
				case 5:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Love is in the air? Wrong. Nitrogen, oxygen, and carbon dioxide are in the air. Love is in your head.";
					break;
				case 6:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "You separate outer space from not-outer-space.";
					break;
				case 7:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Confucious say, \'When you breathe, you inspire, and when you do not breathe, you expire!\'";
					break;
				case 8:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Living on Earth may be expensive, but it includes a free trip around the Sun every year.";
					break;
				case 9:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "In the beginning, the Universe was created. This has made a lot of people very angry and has been widely regarded as a bad move.";
					break;
				}
			}
			
			// Same nine-message pattern, for the object named Land.
			if (this.name == "Land")
			{
				switch(rand)
				{
				case 1:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "You separate the oceans from the lands.";
					break;
				case 2:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Pretty soon you\'ll have to create landlords.";
					break;
				case 3:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "What do you do with dead geologists? Barium.";
					break;
				case 4:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "It\'s a hard rock life.";
					break;
				case 5:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Rock on!";
					break;
				case 6:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "The land you created has some faults, but it also has some nice features.";
					break;
				case 7:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "On Earth Day, you can usually find Wind and Fire down at the bar being bitter and jaded.";
					break;
				case 8:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "What do you call a very, very old joke? Pre-hysterical!";
					break;
				case 9:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "You\'ve done groundbreaking work here.";
					break;
				}
			}
			
			// Same pattern for Plants; only the exact name string matters, not which count label
			// the item uses.
			if (this.name == "Plants")
			{
				switch(rand)
				{
				case 1:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Plantae are multicellular organisms that taste good with Ranch dressing.";
					break;
				case 2:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "If idiots grew on trees, this place would be a forest.";
					break;
				case 3:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Why did the leaf go to the doctor? It was feeling green.";
					break;
				case 4:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "To help with pollination, we\'ve included some insects with your purchase. Enjoy your free bees.";
					break;
				case 5:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "You can\'t cedar forests fir the trees.";
					break;
				case 6:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "What did the carrot say to the wheat? Lettuce rest, I\'m feeling beet.";
					break;
				case 7:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "This game really grows on you, doesn\'t it?";
					break;
				case 8:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "It is the dawning of the Age of Asparagus, the Age of Asparagus...";
					break;
				case 9:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Surviving on photosynthesis... like a moss.";
					break;
				}
			}
			
			// Same pattern for Bacteria.
			if (this.name == "Bacteria")
			{
				switch(rand)
				{
				case 1:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "What\'s the fastest way to determine the sex of a chromosome? Pull down its genes.";
					break;
				case 2:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "What does DNA stand for? National Dyslexics Association.";
					break;
				case 3:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Support bacteria. It\'s the only culture some people have.";
					break;
				case 4:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Two bacteria walk into a bar. The bartender says, \'Get out! We don\'t serve bacteria in this bar.\' The bacteria reply, \'But we work here! We\'re staph.\'";
					break;
				case 5:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "In other news, DNA helicase was arrested this morning for unzipping its genes in public.";
					break;
				case 6:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Why did the bacteria cross the microscope? To get to the other slide.";
					break;
				case 7:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Jim, this is lemonade on the slide. What happened to the plague culture?";
					break;
				case 8:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Microbiology is the only science in which multiplication is the same as division.";
					break;
				case 9:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Lonely ATGCATG seeks congenial TACGTAC for gene zipping. Been single-stranded too long.";
					break;
				}
			}
			
			// Same pattern for Organisms.
			if (this.name == "Organisms")
			{
				switch(rand)
				{
				case 1:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "This game is just a germ of an idea.";
					break;
				case 2:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "For a moment, nothing happens. Then, after a second or so, nothing continues to happen.";
					break;
				case 3:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Two blood cells met and fell in love. Alas, it was all in vein.";
					break;
				case 4:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "When life gives you salmon, make salmonella.";
					break;
				case 5:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "If I was an endoplasmic reticulum, how would you want me: smooth or rough?";
					break;
				case 6:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "My chemokines bring all the boys to the yard.";
					break;
				case 7:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "The first unicellular organism in the primordial soup was probably very bored.";
					break;
				case 8:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Organisms are DNA\'s method of producing more DNA.";
					break;
				case 9:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "You can never lose at this game.";
					break;
				}
			}
			
			// Same pattern for Animals.
			if (this.name == "Animals")
			{
				switch(rand)
				{
				case 1:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Such animals. So bird and beast. Many predators and prey. Wow.";
					break;
				case 2:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Thanks for all the fish.";
					break;
				case 3:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "There are an infinite number of monkeys outside who want to speak with you about this script for Hamlet they\'ve worked out.";
					break;
				case 4:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Anyone who fails to see the evolutionary link between man and ape has never used the restroom at a Walmart.";
					break;
				case 5:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "In a thousand years, archaelogists will dig up tanning beds and think we fried people as punishment.";
					break;
				case 6:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "What do you call a fish with no eyes? FSH.";
					break;
				case 7:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "How do you identify a bald eagle? All his feathers are combed over to one side.";
					break;
				case 8:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "What\'s invisible and smells like carrots? Bunny farts.";
					break;
				case 9:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Cats have 9 lives. That makes them ideal for experimentation...";
					break;
				}
			}
			
			// Same pattern for Humans.
			if (this.name == "Humans")
			{
				switch(rand)
				{
				case 1:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "The marks humans leave are too often scars.";
					break;
				case 2:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Most of the people you\'ve created are unhappy pretty much all of the time. Many solutions are suggested for this problem, but most of these are largely concerned with the movement of small green pieces of paper, which is odd because it\'s not the pieces of paper that are unhappy.";
					break;
				case 3:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Oh no, not again.";
					break;
				case 4:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "You\'ve given them life. Now they have to go find purpose in it.";
					break;
				case 5:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "When someone shows you who they are, believe them.";
					break;
				case 6:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Man is the only creature who refuses to be what he is.";
					break;
				case 7:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "The world is indeed comic, but the joke is on mankind.";
					break;
				case 8:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Indifference will be the downfall of mankind, but who cares?";
					break;
				case 9:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "I love mankind. And by mankind I mean women.";
					break;
				}
			}
			
			// Same pattern for Prophets.
			if (this.name == "Prophets")
			{
				switch(rand)
				{
				case 1:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Men begin to preach of you to other men.";
					break;
				case 2:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Strange men offer to take you to mystical places. You happily accept.";
					break;
				case 3:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Prophets are labor saving devices, like dishwashers. Prophets believe things for you, thus saving you what eventually becomes an increasingly onerous task, that of believing all the things the world expects you to believe.";
					break;
				case 4:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "God is silent. Now if only man would shut up.";
					break;
				case 5:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "All men are prophets or else God does not exist.";
					break;
				case 6:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Like the groundhog, most prophets deliver their predictions and then disappear.";
					break;
				case 7:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Even the very wise cannot see all ends.";
					break;
				case 8:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Prophets deal with men of straw, as they are men of straw themselves.";
					break;
				case 9:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "The only proof I need for the existence of God is music.";
					break;
				}
			}
			
			// Same pattern for Temples, the last name checked.
			if (this.name == "Temples")
			{
				switch(rand)
				{
				case 1:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "O Holy One, give us your blessings!.";
					break;
				case 2:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "I find the whole business of religion profoundly interesting. But it does mystify me that otherwise intelligent people take it seriously.";
					break;
				case 3:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "The temple confirms: the answer to the ultimate question of life, the universe and everything is 42.";
					break;
				case 4:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Absolute autonomy inevitably leads to tyranny.";
					break;
				case 5:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "He who doesn\'t go to temple in bad weather will go to hell when it is fair.";
					break;
				case 6:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "Don\'t give your money to the temple. They should be giving their money to you.";
					break;
				case 7:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "All God does is watch us and kill us when we get boring. We must never, ever be boring.";
					break;
				case 8:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "I think God, in creating man, somewhat overestimated his ability.";
					break;
				case 9:
					((UILabel)messageBox.GetComponent(typeof(UILabel))).text = "God will not look you over for medals, degrees or diplomas, but for scars.";
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// isOver arrives as an object and is turned into a bool by the runtime's conversion. Entering
	/// shows the preview, and leaving clears the shared chatBox.
	/// </summary>
	public virtual void OnHover (object isOver)
	{
		// The preview multiplies spiritAdded by 3, the same factor addSpirit uses in its own
		// per-second text. Example: spiritAdded 0.5 shows "Adds 1.5/sec".
		if (RuntimeServices.ToBool(isOver))
			chatBox.text = "Adds " + (3*spiritAdded).ToString("n1") + "/sec";
		else
			chatBox.text = string.Empty;
	}
	
	/// <summary>
	/// Each count is parsed fresh from its label every frame, so the visuals follow any item's
	/// purchases without a direct link between Buy instances.
	/// </summary>
	public virtual void Update ()
	{
		// Fraction of the remaining distance covered per second of frame time; a Lerp from current
		// toward target gives an ease-out.
		var speed = 0.25f;
		//////Atmosphere/////////////////////////
		var atmo = float.Parse(numAtmospheres.text);
		// float.Parse throws on empty or non-numeric text, so these labels must never be blank
		// while Update runs.
		var lands = float.Parse(numLand.text);
		
		
		// Brightness targets atmo/30, e.g. 15 atmospheres gives 0.5. Once the intensity reaches
		// 0.8 the guard stops updating it, so with a target above 0.8 it settles just past 0.8.
		if (spotlight.light.intensity < 0.8f)
		spotlight.light.intensity = Mathf.Lerp(spotlight.light.intensity, atmo/30, speed*Time.deltaTime);
		
		
		/////LAND///////////////////////////////
		if (LandMass.transform.localScale.x < 9.56f)
		{
			// Target scale is 8.15 plus lands/10, e.g. 10 lands gives 9.15. Growth stops for good
			// once x passes 9.56, which a target of 9.56 or more lets it reach.
			var xx = Mathf.Lerp(LandMass.transform.localScale.x, 8.15f+lands/10, speed*Time.deltaTime);
			// localScale returns a Vector3 copy, so each axis is changed on a copy and assigned
			// back; changing the copy alone would not move the object.
			var land = LandMass.transform.localScale;
			land.x = xx;
			LandMass.transform.localScale = land;
			
			var yy = Mathf.Lerp(LandMass.transform.localScale.y, 8.15f+lands/10, speed*Time.deltaTime);
			var land1 = LandMass.transform.localScale;
			land1.y = yy;
			LandMass.transform.localScale = land1;
			
			var zz = Mathf.Lerp(LandMass.transform.localScale.z, 8.15f+lands/10, speed*Time.deltaTime);
			var land2 = LandMass.transform.localScale;
			land2.z = zz;
			LandMass.transform.localScale = land2;
		}
		
		////////PLANTS///////////
		var nplants = float.Parse(numPlants.text);
		// Red and blue drop by nplants/100 while green stays at 0.486. Example: 20 plants gives
		// (0.286, 0.486, 0.286), a greener tint.
		LandMass.renderer.material.color = new Color (0.486f-(nplants/100), 0.486f, 0.486f-(nplants/100));
		
		/////HUMANS/////////////////
		var humans = float.Parse(numHumans.text);
		
		
		// Humans target 7.5 plus humans/7, e.g. 7 humans gives 8.5. Easing stops once x reaches
		// 9.35.
		if (HumanMass.transform.localScale.x < 9.35f)
		{
			var xx2 = Mathf.Lerp(HumanMass.transform.localScale.x, 7.5f+humans/7, speed*Time.deltaTime);
			var human = HumanMass.transform.localScale;
			human.x = xx2;
			HumanMass.transform.localScale = human;
			
			var yy2 = Mathf.Lerp(HumanMass.transform.localScale.y, 7.5f+humans/7, speed*Time.deltaTime);
			var human1 = HumanMass.transform.localScale;
			human1.y = yy2;
			HumanMass.transform.localScale = human1;
			
			var zz2 = Mathf.Lerp(HumanMass.transform.localScale.z, 7.5f+humans/7, speed*Time.deltaTime);
			var human2 = HumanMass.transform.localScale;
			human2.z = zz2;
			HumanMass.transform.localScale = human2;
		}
		
		////////TEMPLES////////////////
		var temples = float.Parse(numTemples.text);
		// Temples grow fastest per unit, with a target of 6.5 plus temples/3, e.g. 6 temples gives
		// 8.5. Easing stops once x reaches 9.3.
		if (TempleMass.transform.localScale.x < 9.3f)
		{
			var xx3 = Mathf.Lerp(TempleMass.transform.localScale.x, 6.5f+temples/3, speed*Time.deltaTime);
			var temple = TempleMass.transform.localScale;
			temple.x = xx3;
			TempleMass.transform.localScale = temple;
			
			var yy3 = Mathf.Lerp(TempleMass.transform.localScale.y, 6.5f+temples/3, speed*Time.deltaTime);
			var temple1 = TempleMass.transform.localScale;
			temple1.y = yy3;
			TempleMass.transform.localScale = temple1;
			
			var zz3 = Mathf.Lerp(TempleMass.transform.localScale.z, 6.5f+temples/3, speed*Time.deltaTime);
			var temple2 = TempleMass.transform.localScale;
			temple2.z = zz3;
			TempleMass.transform.localScale = temple2;
		}
		
	}
}
