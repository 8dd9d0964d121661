/*
 * Switches to the scene named One when this object is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadGame : MonoBehaviour
{
	public virtual void OnClick ()
	{
		Application.LoadLevel("One");
	}
}
