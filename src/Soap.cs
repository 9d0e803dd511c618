/*
 * Runs a soap-lathering step. Holding the soap sets pressedChecker, and while that is true,
 * staying in an object tagged "SoapFoam" raises the foam alpha and the progress bar on each
 * physics step. Entering and leaving the foam area start and stop the particles and the soap
 * sound. Once the foam is opaque, the tool locks, returns to its start position and unlocks the
 * next items.
 */
using UnityEngine;

public class Soap : MonoBehaviour
{
    #region public memberes
    public GameObject soapParent; //soap parent object
    public GameObject[] nextItem; //next tool or item
    public UITexture soapFoam; //soap foam texture
    public GameObject gesture; //hand gesture
    public ParticleEmitter soapParticle; //soap particle
    public UIProgressBar progressBar; //progress bar
    #endregion

    #region private members
    /// <summary>
    /// Gates all three trigger callbacks, so the soap does nothing unless it is held.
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
    /// Pressing does not start particles. They begin only when the held soap enters the foam area.
    /// </summary>
    public void OnSoapPressed()
    {
        soapParent.GetComponent<TweenScale>().enabled = false;
        gesture.SetActive(false);
        pressedChecker = true;
    }

    /// <summary>
    /// Release stops the particles and sound even when the soap is still inside the area.
    /// </summary>
    public void OnSoapReleased()
    {
        soapParticle.emit = false;
        SoundManager.Instance.StopInGameLoop();
        pressedChecker = false;
    }

    /// <summary>
    /// Each step adds 0.003 to the foam alpha and the bar. Starting from 0, 0.99 / 0.003 = 330, so
    /// about 331 steps are needed.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "SoapFoam" && pressedChecker) {
            soapFoam.alpha += 0.003f;
            progressBar.value += 0.003f;
            // Both the parent's collider and this object's collider are turned off, so no further
            // trigger steps reach this code.
            if (soapFoam.alpha > 0.99f) {
                soapParent.GetComponent<BoxCollider>().enabled = false;
                soapParent.GetComponent<UIDragObject>().enabled = false;
                this.GetComponent<BoxCollider>().enabled = false;
                soapParent.GetComponent<ToolController>().enabled = false;
                this.GetComponent<UITexture>().color = Color.gray;
                soapParticle.emit = false;
                TweenPosition.Begin(soapParent.gameObject, 0.5f, initialPos, true);
                // Unlocks item 0, whitens item 1 and shows item 2, so nextItem needs at least
                // three elements.
                nextItem[0].GetComponent<BoxCollider>().enabled = true;
                nextItem[0].GetComponent<TweenScale>().enabled = true;
                nextItem[1].GetComponent<UITexture>().color = Color.white;
                nextItem[2].SetActive(true);
                SoundManager.Instance.StopInGameLoop();
                EmitShineParticles.Instance.EmitTheParticles();
                Invoke("OnProgressZero", 1f);
            }
        }
    }

    /// <summary>
    /// Starts feedback only if the soap was already pressed when it entered.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "SoapFoam" && pressedChecker) {
            soapParticle.emit = true;
            SoundManager.Instance.PlaySoapSound();
        }
    }

    /// <summary>
    /// Leaving while held stops the effects, but the foam alpha already gained is kept.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "SoapFoam" && pressedChecker) {
            soapParticle.emit = false;
            SoundManager.Instance.StopInGameLoop();
        }
    }

    /// <summary>
    /// Invoked one second after completion to empty the bar.
    /// </summary>
    void OnProgressZero()
    {
        progressBar.value = 0f;
    }
}
