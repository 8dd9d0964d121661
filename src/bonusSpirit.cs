/*
 * A bonus object that stays visible for 30 seconds each time it is enabled and then hides itself;
 * a mouse click hides it sooner.
 */
using System;
using UnityEngine;

[Serializable]
public class bonusSpirit : MonoBehaviour
{
	public float timer = 30.0f;
    public void OnEnable(){
	    timer = 30.0f;
    }
    public void Update(){
	    timer -= Time.deltaTime;
	    if (timer < 0){
		    gameObject.SetActive(false);
	    }
	}
    public void OnMouseDown() {
	    Debug.Log("clicked");
	    gameObject.SetActive(false);
	    // Clicking sets the shared bonus multiplier read by addSpirit.
	    addSpirit.bonusMultiplier = 3;	
	}
}
