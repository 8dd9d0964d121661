using System;
using UnityEngine;

/// <summary>
/// The fader over the scene that switchplanet drives once a planet is chosen.
/// </summary>
[Serializable]
public class SceneFadeInOut : MonoBehaviour
{
	public float fadeSpeed = 1.5f;
	
	/// <summary>
	/// Called every frame: the fader's colour eases toward black, and the scene loads once it is
	/// nearly black.
	/// </summary>
	public virtual void EndScene (string sceneName)
	{
		renderer.material.color = Color.Lerp(renderer.material.color, Color.black, fadeSpeed*Time.deltaTime);
		if (renderer.material.color.a >= 0.95f)
			Application.LoadLevel(sceneName);
	}
}
