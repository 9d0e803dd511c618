using UnityEngine;

/// <summary>
/// On the spa tool that the player grabs: released while enabled, the tool goes back to where it
/// started. The tools switch it off when their step is done, so the slice stays on the eye.
/// </summary>
public class ToolController : MonoBehaviour {

	private Vector3 initialPos;

	void Start () {
		initialPos = transform.position;
	}

	void OnPress (bool isPressed) {
		if (!isPressed && enabled) {
			TweenPosition.Begin (gameObject, 0.5f, initialPos, true);
		}
	}

}
