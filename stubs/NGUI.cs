// Stand-in for the NGUI user-interface plug-in (not part of this project): the label and the
// slider whose values the scripts write and read. Nothing is drawn here.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1;
}
