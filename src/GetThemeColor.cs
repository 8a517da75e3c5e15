/*
 * Holds the shared theme colour, one byte a channel, that SetThemeColor writes from its sliders,
 * and paints the widget on this object with it every frame.
 */
using UnityEngine;

public class GetThemeColor : MonoBehaviour {

	#region Member

	public static byte COLOR_R = 255;
	public static byte COLOR_G = 255;
	public static byte COLOR_B = 255;

	private UIWidget widget;

	#endregion

	#region Method

	void Awake()
	{
		widget = gameObject.GetComponent<UIWidget>();
	}

	void Update()
	{
		widget.color = new Color(COLOR_R / 255f, COLOR_G / 255f, COLOR_B / 255f, widget.color.a);
	}

	#endregion

}
