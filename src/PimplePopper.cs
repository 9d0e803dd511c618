/*
 * Runs the pimple-popping step. The player drags a tool onto objects tagged "Pimple", and each hit
 * hides the pimple, plays a sound and shows the scared face. The tool advances progress through a
 * counter on GameManager that other objects can also reach. On the fourth pop it locks and returns
 * the tool, greys its own icon and opens the next tools. Two delayed calls then restore the normal
 * face and clear the progress bar.
 */
using UnityEngine;

public class PimplePopper : MonoBehaviour
{

    #region public members
    public GameObject popperContainer; //initial position of pimple popper tool
    public GameObject gesture; //hand gesture
    public GameObject[] expressions; //normal , pimple popping scared and after pimple pop expression on face
    public GameObject[] nextItem; //next tool or item
    public GameObject nextGesture; //hand gesture for next tool or item
    public UIProgressBar progressBar; //progress bar
    #endregion

    #region private members
    /// <summary>
    /// Set in Start, so it holds the tool's position before any drag.
    /// </summary>
    private Vector2 initialPos;
    #endregion

    // Use this for initialization
    void Start()
    {
        initialPos = new Vector2(popperContainer.transform.position.x, popperContainer.transform.position.y);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Stops the idle scale animation and hides the hint on the first press.
    /// </summary>
    public void OnPimplePressed()
    {
        popperContainer.GetComponent<TweenScale>().enabled = false;
        gesture.SetActive(false);
    }

    public void OnPimpleReleased()
    {

    }

    /// <summary>
    /// Each hit adds 0.25 to the progress bar. Starting from 0, the bar reaches 1.0 after four
    /// pops.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Pimple") {
            other.gameObject.SetActive(false);
            GameManager.Instance.pimpleCounter++;
            progressBar.value += 0.25f;
            expressions[0].SetActive(false);
            expressions[1].SetActive(true);
            SoundManager.Instance.PlayPimplePopSound();
            // The counter is shared. A value above 3 means this is the fourth pop when the counter
            // starts at 0.
            if (GameManager.Instance.pimpleCounter > 3) {
                popperContainer.GetComponent<BoxCollider>().enabled = false;
                popperContainer.GetComponent<UIDragObject>().enabled = false;
                popperContainer.GetComponent<ToolController>().enabled = false;
                this.GetComponent<BoxCollider>().enabled = false;
                TweenPosition.Begin(popperContainer.gameObject, 1f, initialPos, true);
                Invoke("OnNextContainer", 1f);
                // Resetting the counter lets a later run count from zero again.
                GameManager.Instance.pimpleCounter = 0;
                this.GetComponent<UITexture>().color = Color.gray;
                for (var i = 0; i < nextItem.Length; i++) {
                    nextItem[i].GetComponent<UITexture>().color = Color.white;
                    nextItem[i].GetComponent<TweenScale>().enabled = true;
                }
                // Colliders are enabled only on the first two next items, so nextItem needs at
                // least two elements.
                for (var j = 0; j < 2; j++) {
                    nextItem[j].GetComponent<BoxCollider>().enabled = true;
                }
                nextGesture.SetActive(true);
                EmitShineParticles.Instance.EmitTheParticles();
                Invoke("OnProgressZero", 1f);
            }
        }
    }

    /// <summary>
    /// Runs one second after the fourth pop and restores the normal face.
    /// </summary>
    void OnNextContainer()
    {
        expressions[1].SetActive(false);
        expressions[0].SetActive(true);
    }
    void OnProgressZero()
    {
        progressBar.value = 0f;
    }
}
