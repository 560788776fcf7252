// Stand-in for NGUI's UILabel: the text it would show.
using UnityEngine;

public class UILabel : MonoBehaviour {

	public string text = "";
}
