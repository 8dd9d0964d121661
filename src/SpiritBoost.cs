/*
 * While the pointer is over this object, the shared addSpirit.spiritBoost is doubled, and leaving
 * resets it to 1, which scales every spirit batch addSpirit adds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SpiritBoost : MonoBehaviour
{
	public UILabel chatBox;
	public bool spiritBoost;
	public float timer;
	
	public SpiritBoost ()
	{
		timer = 0.2f;
	}
	
	public virtual void FixedUpdate ()
	{

	}
	
	public virtual void OnHover (object isOver)
	{
		if (RuntimeServices.ToBool(isOver))
		{
			spiritBoost = true;
			addSpirit.spiritBoost = 2.0f;
		}
		
		else 
		{
			spiritBoost = false;
			addSpirit.spiritBoost = 1.0f;
		}
	}
}
