/*
 * Places and stretches the assigned bird, then each frame orbits it around the world origin's
 * vertical axis at 20 degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class createBird : MonoBehaviour
{
    public GameObject bird;
    public void Start() {
		GameObject.CreatePrimitive(PrimitiveType.Sphere);
		bird.transform.position = new Vector3 (0, 0.5f, 0);
		bird.transform.localScale = new Vector3(1.25f, 1.5f, 1);
	}
	public void Update() {
		bird.transform.RotateAround(Vector3.zero, Vector3.up, 20 * Time.deltaTime);
	}
}
