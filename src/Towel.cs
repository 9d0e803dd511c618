/*
 * Drives the towel drying step. While the towel is held and overlaps a Dirt-tagged collider, each
 * trigger-stay call fades four water-drop textures and advances a progress bar. When the drops are
 * almost gone, it disables the towel, tweens it back to its starting place, enables the next tool,
 * emits shine particles and resets the bar a second later. Entering and leaving the dirt starts
 * and stops the looping towel sound.
 */
using UnityEngine;
using System.Timers;

public class Towel : MonoBehaviour {
	private bool pressedChecker;
	private Vector3 initialPos;
	public UITexture[] waterDrops;
	public GameObject towelParent;
	public GameObject[] nextItem;
	public GameObject gesture;

	public Texture towelOnScreen;
	public Texture towelOnTable;

	public UIProgressBar progressBar; 
	// Use this for initialization
	void Start () 
	{
		// Recorded at Start so the finished towel can tween back to where it began.
		initialPos = new Vector3(towelParent.gameObject.transform.position.x, towelParent.gameObject.transform.position.y, towelParent.gameObject.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void OnShowerPressed()
	{
		towelParent.GetComponent<TweenScale>().enabled = false;
		GetComponent<UITexture>().mainTexture = towelOnScreen;
		GetComponent<UITexture>().MakePixelPerfect();
		gesture.SetActive(false);
		pressedChecker = true;



	}
	public void OnShowerReleased()
	{
		GetComponent<UITexture>().mainTexture = towelOnTable;
		GetComponent<UITexture>().MakePixelPerfect(); 
		Singleton<SoundManager>.Instance.StopInGameLoop();
		pressedChecker = false;

	}

	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "Dirt" && pressedChecker)
		{
			// Each call subtracts 0.003, and calls repeat for each overlapping Dirt collider, so a
			// drop starting at alpha 1 needs about 334 calls to pass 0.001 while the bar rises by
			// the same total.
			waterDrops[0].alpha -= 0.003f;
			waterDrops[1].alpha -= 0.003f;
			waterDrops[2].alpha -= 0.003f;
			waterDrops[3].alpha -= 0.003f;
			progressBar.value += 0.003f;
			// Completion depends on drop 1 alone.
			if(waterDrops[1].alpha < 0.001f)
			{
				towelParent.GetComponent<UIDragObject>().enabled = false;
				towelParent.GetComponent<BoxCollider>().enabled = false;
				towelParent.GetComponent<ToolController>().enabled = false;
				// Turning off this collider ends further trigger calls, so the completion block
				// does not run again.
				GetComponent<BoxCollider>().enabled = false;
				GetComponent<UITexture>().color = Color.gray;
				// initialPos is a world position, hence the world-space flag.
				TweenPosition.Begin(towelParent.gameObject, 0.5f, initialPos,true);
				nextItem[0].GetComponent<BoxCollider>().enabled = true;
				nextItem[0].GetComponent<TweenScale>().enabled = true;
				nextItem[1].GetComponent<UITexture>().color = Color.white;
				nextItem[2].SetActive(true);
				GetComponent<UITexture>().mainTexture = towelOnTable;
				GetComponent<UITexture>().MakePixelPerfect(); 
				Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
				// The bar stays full for one second before it returns to 0.
				Invoke("OnProgressZero",1f);
			} 
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Dirt" && pressedChecker)
		{
			// The sound starts only if the towel is already held on entering, so pressing it while
			// already over dirt stays silent until the next entry.
			Singleton<SoundManager>.Instance.PlayTowelSound();
		} 
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Dirt" && pressedChecker)
		{
			Singleton<SoundManager>.Instance.StopInGameLoop();
		} 
	}

	void OnProgressZero()
	{
		progressBar.value = 0f;
	}
}
