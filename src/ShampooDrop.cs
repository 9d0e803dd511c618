/*
 * Runs a hold-to-lather step. While the player holds the soap and keeps it over an object tagged
 * "HairDirt", each physics step raises the foam texture's alpha and the progress bar. The
 * pressedChecker field links the press callback to the trigger callbacks. Once the foam is opaque,
 * the tool locks and returns, the next tool unlocks and this object deactivates.
 */
using UnityEngine;

public class ShampooDrop : MonoBehaviour
{
    #region public members
    public GameObject soapParent; //soap parent object
    public GameObject[] nextItem; //next tool or item
    public UITexture soapFoam; //soap foam texture
    public GameObject gesture; //hand gesture
    public ParticleEmitter soapParticle; //soap particle
    public UIProgressBar progressBar; //progress bar
    #endregion

    #region private members
    /// <summary>
    /// Set only between press and release, so touching the dirt without holding adds no foam.
    /// </summary>
    private bool pressedChecker;
    private Vector3 initialPos;
    #endregion

    // Use this for initialization
    void Start()
    {
        initialPos = new Vector3(soapParent.gameObject.transform.position.x, soapParent.gameObject.transform.position.y, soapParent.gameObject.transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Pressing starts particle emission right away, and releasing stops both the particles and the
    /// looping sound.
    /// </summary>
    void OnPress(bool isPressed)
    {
        if (isPressed) {
            soapParent.GetComponent<TweenScale>().enabled = false;
            gesture.SetActive(false);
            pressedChecker = true;
            soapParticle.emit = true;
        } else {
            pressedChecker = false;
            soapParticle.emit = false;
            SoundManager.Instance.StopInGameLoop();
        }
    }

    /// <summary>
    /// Each step adds 0.004. Starting from 0, the alpha passes 0.99 after 248 steps, because 0.99 /
    /// 0.004 = 247.5.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "HairDirt" && pressedChecker) {
            soapFoam.alpha += 0.004f;
            progressBar.value += 0.004f;
            if (soapFoam.alpha > 0.99f) {
                soapParent.GetComponent<UIDragObject>().enabled = false;
                soapParent.GetComponent<BoxCollider>().enabled = false;
                this.GetComponent<UITexture>().color = Color.gray;
                TweenPosition.Begin(soapParent.gameObject, 0.5f, initialPos, true);
                // The next tool gets its collider, drag and scale animation. nextItem needs at
                // least three elements.
                nextItem[0].GetComponent<BoxCollider>().enabled = true;
                nextItem[0].GetComponent<UIDragObject>().enabled = true;
                nextItem[0].GetComponent<TweenScale>().enabled = true;
                nextItem[1].GetComponent<UITexture>().color = Color.white;
                nextItem[2].SetActive(true);
                // Deactivating this object ends its trigger callbacks.
                this.gameObject.SetActive(false);
                SoundManager.Instance.StopInGameLoop();
                soapParticle.emit = false;
                EmitShineParticles.Instance.EmitTheParticles();
                Invoke("OnProgressZero", 1f);
            }
        } 
    }

    /// <summary>
    /// The soap sound and particles start only if the soap is already held when it enters.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "HairDirt" && pressedChecker) {
            SoundManager.Instance.PlaySoapSound();
            soapParticle.emit = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "HairDirt" && pressedChecker) {
            SoundManager.Instance.StopInGameLoop();
            SoundManager.Instance.StopInGameLoop();
        }
    }

    /// <summary>
    /// Clears the bar one second after completion.
    /// </summary>
    void OnProgressZero()
    {
        progressBar.value = 0f;
    }
}
