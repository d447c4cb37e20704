// Stand-in for the two widgets of the NGUI interface kit that the game uses: a slider's value and a label's text.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UILabel : MonoBehaviour
{
	public string text;
}
