using System;
using Boo.Lang.Runtime;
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
	
	/// <summary>
	/// This receives "userId|username|authToken" from the page script, with each field split on
	/// '|'.
	/// </summary>
	public virtual void OnKongregateAPILoaded (object userInfoString)
	{
		isKongregate = true;
		Debug.Log("ON KONG");
		object userInfo = UnityRuntimeServices.Invoke (userInfoString, "Split", new object[] {
			'|'
		}, typeof(MonoBehaviour));
		// Field 0 is parsed to an int, and fields 1 and 2 are coerced to strings before they are
		// stored.
		userId = RuntimeServices.UnboxInt32 (UnityRuntimeServices.Invoke (typeof(UnityBuiltins), "parseInt", new object[] {
			RuntimeServices.GetSlice (userInfo, string.Empty, new object[] {
				0
			})
		}, typeof(MonoBehaviour)));
		object userName = RuntimeServices.GetSlice (userInfo, string.Empty, new object[] {
			1
		});
		if (!(userName is string)) {
			userName = RuntimeServices.Coerce (userName, typeof(string));
		}
		username = (string)userName;
		object authToken = RuntimeServices.GetSlice (userInfo, string.Empty, new object[] {
			2
		});
		if (!(authToken is string)) {
			authToken = RuntimeServices.Coerce (authToken, typeof(string));
		}
		gameAuthToken = (string)authToken;
	}
	
	/// <summary>
	/// The object persists across scene loads so that the callback named here can still find it.
	/// The JS only runs when the page defines kongregateUnitySupport.
	/// </summary>
	public virtual void Awake ()
	{		
		DontDestroyOnLoad (this);
		// The string 'KongregateAPI' must match this GameObject's name, or the callback is never
		// delivered.
		Application.ExternalEval (RuntimeServices.op_Addition (RuntimeServices.op_Addition ("if(typeof(kongregateUnitySupport) != 'undefined'){", " kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');"), "}"));
	}
}
