// A plain stand-in for NGUI's UILabel, which is not rebuilt here: a component holding the text it
// shows.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}
