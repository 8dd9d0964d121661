/*
 * On click, erases all saved PlayerPrefs values and loads the Splash scene.
 */
using System;
using UnityEngine;

[Serializable]
public class resetsave : MonoBehaviour
{
    public void OnClick(){
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("Splash");
	}
}
