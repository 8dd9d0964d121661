/*
 * Handles a planet button. Choosing planet 1 or 2 saves the current scene's progress through the
 * referenced autosave, disables the collider for three seconds and records the target scene. After
 * that, every Update frame asks the fader's SceneFadeInOut to end the scene toward that target.
 */
using System;
using UnityEngine;

[Serializable]
public class switchplanet : MonoBehaviour
{
    public int planet = 0;
    public GameObject save;
    public GameObject fader;
    /// <summary>
    /// "Zero" means no switch has been requested, so Update only runs the collider timer.
    /// </summary>
    public string sceneEnding = "Zero";
    public float timer = 3.0f;
    
    public void OnClick () {
		autosave saveScript = (autosave) save.GetComponent(typeof(autosave));
		if (planet == 1) {
			// Disabled to stop repeat clicks; Update turns it back on once the timer, restarted
			// here, runs below zero.
			collider.enabled = false;
			timer = 3.0f;
			saveScript.SaveSettings();
			sceneEnding = "One";	
		} else if (planet == 2) {
			collider.enabled = false;
			timer = 3.0f;
			saveScript.SaveSettings();
			sceneEnding = "Two";
		}
	}
	public void Update () {
	    timer -= Time.deltaTime;
	    if (timer < 0){
		    collider.enabled = true;	
		}
	    if (sceneEnding == "Zero") return;
		SceneFadeInOut script = (SceneFadeInOut) fader.GetComponent(typeof(SceneFadeInOut));
		script.EndScene(sceneEnding);
	}
}
