// Stand-in for the native share plug-in, a component in the scene: the text is logged, and no
// screenshot is rendered.
using UnityEngine;

public class NativeShare : MonoBehaviour
{
	public static NativeShare Instance;

	void Awake()
	{
		Instance = this;
	}

	public void ShareScreenshotWithText(string text)
	{
		Debug.Log("Share: " + text);
	}
}
