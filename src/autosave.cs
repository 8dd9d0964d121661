/*
 * Saves the current planet's resource counts and spirit values to PlayerPrefs, both on a button
 * click and on a timer that repeats about every five seconds in Update. SaveSettings reads each
 * label's displayed text as a float, so whatever the labels show is what gets saved. The loaded
 * scene picks the key set: plain keys for "One" and keys ending in "2" for "Two". Both scenes
 * write the spirit values, taken from static fields of addSpirit, to the same keys. After saving,
 * a positive temple count sends the combined temple total through an external browser call.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class autosave : MonoBehaviour
{
    public UILabel numAtmo;
    public UILabel numLand;
    public UILabel numBact;
    public UILabel numOrga;
    public UILabel numPlants;
    public UILabel numAnim;
    public UILabel numHumans;
    public UILabel numProp;
    public UILabel numTemples;
    public UILabel spirit;
    
    /// <summary>
    /// Seconds left until the next automatic save; Update counts it down.
    /// </summary>
    public float timer = 5.0f;

    public void Start()
    {
    
    }
    
    public void OnClick()
    {
        SaveSettings();
    }
    
    public void Update()
    {
        // Saves once less than one frame's time remains. With timer at 0.01 and deltaTime at
        // 0.016, this frame saves and the timer resets to 5, so saves land roughly five seconds
        // apart.
        if (timer < Time.deltaTime)
        {
            SaveSettings();
            timer = 5;
        }
        else
        {
            timer -= Time.deltaTime;
        }
    }

    public void SaveSettings()
    {
        if (Application.loadedLevelName == "One")
        {
            PlayerPrefs.SetFloat("SpiritPerTick", Convert.ToSingle(addSpirit.spiritPerTick));
            PlayerPrefs.SetFloat("Spirit", Convert.ToSingle(addSpirit.spirit));
            PlayerPrefs.SetFloat("Atmo", UnityBuiltins.parseFloat(numAtmo.text));
            PlayerPrefs.SetFloat("Land", UnityBuiltins.parseFloat(numLand.text));
            PlayerPrefs.SetFloat("Bact", UnityBuiltins.parseFloat(numBact.text));
            PlayerPrefs.SetFloat("Orga", UnityBuiltins.parseFloat(numOrga.text));
            PlayerPrefs.SetFloat("Plants", UnityBuiltins.parseFloat(numPlants.text));
            PlayerPrefs.SetFloat("Anim", UnityBuiltins.parseFloat(numAnim.text));
            PlayerPrefs.SetFloat("Humans", UnityBuiltins.parseFloat(numHumans.text));
            PlayerPrefs.SetFloat("Prop", UnityBuiltins.parseFloat(numProp.text));
            PlayerPrefs.SetFloat("Temples", UnityBuiltins.parseFloat(numTemples.text));
       
            PlayerPrefs.Save();
        }
        else if (Application.loadedLevelName == "Two")
        {
            PlayerPrefs.SetFloat("SpiritPerTick", Convert.ToSingle(addSpirit.spiritPerTick));
            PlayerPrefs.SetFloat("Spirit", Convert.ToSingle(addSpirit.spirit));
            PlayerPrefs.SetFloat("Atmo2", UnityBuiltins.parseFloat(numAtmo.text));
            PlayerPrefs.SetFloat("Land2", UnityBuiltins.parseFloat(numLand.text));
            PlayerPrefs.SetFloat("Bact2", UnityBuiltins.parseFloat(numBact.text));
            PlayerPrefs.SetFloat("Orga2", UnityBuiltins.parseFloat(numOrga.text));
            PlayerPrefs.SetFloat("Plants2", UnityBuiltins.parseFloat(numPlants.text));
            PlayerPrefs.SetFloat("Anim2", UnityBuiltins.parseFloat(numAnim.text));
            PlayerPrefs.SetFloat("Humans2", UnityBuiltins.parseFloat(numHumans.text));
            PlayerPrefs.SetFloat("Prop2", UnityBuiltins.parseFloat(numProp.text));
            PlayerPrefs.SetFloat("Temples2", UnityBuiltins.parseFloat(numTemples.text));
       
            PlayerPrefs.Save();
        }
        // This logs in every scene, including one that matched neither branch and saved nothing.
        Debug.Log(Application.loadedLevelName);
        Debug.Log("Progress saved.");
        
        if ( UnityBuiltins.parseInt(numTemples.text) > 0){
			// The submitted total adds both planets' stored counts, so it includes the other
			// planet's last saved value.
			Application.ExternalCall("kongregate.stats.submit", "Number of Temples", PlayerPrefs.GetFloat("Temples") + PlayerPrefs.GetFloat("Temples2"));
		}
    }
}
