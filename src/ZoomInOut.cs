/*
 * Each frame, zooms the main orthographic camera in by one unit on scroll-up or Up arrow and out
 * on scroll-down or Down arrow; a smaller orthographicSize shows less of the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class ZoomInOut : MonoBehaviour
{
	public virtual void Update ()
	{
		if (Input.GetAxis("Mouse ScrollWheel")>0 )
        {
            Camera.main.orthographicSize = Camera.main.orthographicSize - 1;
        }

        if (Input.GetAxis("Mouse ScrollWheel") < 0 )
        {
            Camera.main.orthographicSize = Camera.main.orthographicSize + 1;
        }
		
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
            Camera.main.orthographicSize = Camera.main.orthographicSize - 1;
        }

        if (Input.GetKeyDown(KeyCode.DownArrow))
		{
            Camera.main.orthographicSize = Camera.main.orthographicSize + 1;
        }

        // The clamp runs last, so combined inputs in one frame still end in range. Example: size
        // 10 with scroll-down and Down arrow reaches 12, then is clamped to 10.
        Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize, 5, 10);
	}
}
