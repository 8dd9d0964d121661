// Stand-in for NGUI's UILabel, which no registry serves: a component that holds the text it shows.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}
