/*
 * Adds one spirit to the shared static addSpirit total each time this object is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class ClickSpirit : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void OnClick ()
	{
		addSpirit.spirit += 1;
	}
}
