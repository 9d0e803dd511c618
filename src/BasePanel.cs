using UnityEngine;

/// <summary>
/// The base of every panel. A popup opens over the panel below it; a full panel replaces it.
/// </summary>
public class BasePanel : MonoBehaviour {

	public bool isPopup;

}
