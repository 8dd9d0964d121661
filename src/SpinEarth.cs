/*
 * Spins this object every frame on all three axes at fixed degrees per second, scaled by deltaTime
 * so frame rate doesn't change the speed.
 */
using System;
using UnityEngine;

[Serializable]
public class SpinEarth : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		transform.Rotate(-1.5f*Time.deltaTime,3.5f*Time.deltaTime,1.5f*Time.deltaTime);
	}
}
