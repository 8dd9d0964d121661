/*
 * Holds the spirit economy in static fields shared with Buy, ClickSpirit and SpiritBoost.
 * FixedUpdate adds spirit in timed batches, decays the bonus multiplier and sometimes shows the
 * booster.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using System;

[Serializable]
public class addSpirit : MonoBehaviour
{
	[NonSerialized]
	public static double spiritPerTick = 1.0f;
	[NonSerialized]
	public static double spirit = 5.0f;
	[NonSerialized]
	public static double spiritTimer;
	[NonSerialized]
	public static float bonusMultiplier = 1.0f;
	[NonSerialized]
	public static float spiritBoost = 1.0f;
	[NonSerialized]
	public static UILabel spiritLabel;
	
	public GameObject spiritBooster;
	
	public virtual void Start ()
	{
		// Needs a GameObject named currentSpirit with a UILabel, or GetComponent on the null
		// result throws.
		spiritLabel = (UILabel)GameObject.Find("currentSpirit").GetComponent("UILabel");
		
		Application.runInBackground = true;
	}
	
	public virtual void FixedUpdate ()
	{		
		// The multiplier eases back toward 1 by 0.5*deltaTime of the gap per fixed step.
		bonusMultiplier = Mathf.Lerp(bonusMultiplier, 1.0f, 0.5f*Time.deltaTime);

		// Int arguments give 0 to 9001, so only 9001 passes the check below: one chance in 9002
		// per fixed step.
		float randomTime = UnityEngine.Random.Range(0, 9002);

		if (randomTime > 9000 && !spiritBooster.activeInHierarchy)
		{
			spiritBooster.SetActive(true);
		}
			
		if (spiritPerTick < 1)
			spiritPerTick = 1;
		spiritTimer += Time.deltaTime;
		
		// Each batch adds spiritPerTick/3 times both multipliers, e.g. 6 per tick with both at 1
		// adds 2. The reset below drops any time past 0.1.
		if (spiritTimer >= 0.1f)
		{
			Debug.Log(bonusMultiplier);
			spirit += spiritPerTick / 3 * bonusMultiplier * spiritBoost;
			spiritLabel.text = Mathf.Round((float)spirit).ToString("n0") + "\n" + (spiritBoost * bonusMultiplier *  (spiritPerTick * 3)).ToString("n1") + "/sec";
			
			spiritTimer = 0;
		}
	}
}
