/*
 * Spins this object about its own Y axis at rotationSpeed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class orbits : MonoBehaviour
{
    public int rotationSpeed = 5;
     
	public void Start () {
	 
	}
	public void Update () {
	transform.Rotate(0, rotationSpeed * Time.deltaTime, 0);
	}
}
