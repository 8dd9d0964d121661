/*
 * Survives scene loads and asks the page to call OnKongregateAPILoaded with a pipe-separated user
 * record, then keeps its id, name and game token.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KongregateAPI : MonoBehaviour
{
	public bool isKongregate;
	public int userId;
	public string gameAuthToken = string.Empty;
	[NonSerialized]
	public static string username = "Guest";
	
	public virtual void OnKongregateAPILoaded (object userInfoString)
	{
		isKongregate = true;
		Debug.Log("ON KONG");
		// The record needs at least three fields, or the indexing below throws
		// IndexOutOfRangeException.
		string[] userInfo = ((string)userInfoString).Split('|');
		// Field 0 is parsed to an int, and fields 1 and 2 are stored as strings.
		userId = UnityBuiltins.parseInt(userInfo[0]);
		username = userInfo[1];
		gameAuthToken = userInfo[2];
	}
	
	public virtual void Awake ()
	{		
		DontDestroyOnLoad (this);
		// The typeof guard makes this script do nothing on a page without kongregateUnitySupport.
		Application.ExternalEval ("if(typeof(kongregateUnitySupport) != 'undefined'){ kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');}");
	}
}
