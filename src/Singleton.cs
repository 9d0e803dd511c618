using UnityEngine;

/// <summary>
/// The live T of the scene, looked up again once the cached one is destroyed. Where there is none, a
/// new object with a T is made, unless the application is quitting.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T _instance;

	protected static bool applicationIsQuitting = false;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<T>();
			}
			if (_instance == null && !applicationIsQuitting)
			{
				_instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return _instance;
		}
	}
}
