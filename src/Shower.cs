/*
 * Runs two shower passes on the same tool, choosing which one from GameManager.showerCounter. In
 * pass 0, holding the shower over an object tagged "Dirt" raises the alpha of drops 0, 1, 6 and 7.
 * In the next pass it lowers the alpha of drops 2 to 5, 8 and 9. Each pass ends by locking and
 * returning the tool, unlocking other items and starting delayed calls. For pass 0, the delayed
 * call moves the counter on and re-enables parts of the tool for the second pass. For the second
 * pass, it resets the counter to 0.
 */
using UnityEngine;

public class Shower : MonoBehaviour
{
    #region public members
    public ParticleEmitter showerParticle; //shower particle
    public UITexture[] waterDrops; //water drop on face which will vanish one by one after completion of tool
    public GameObject showerParent; //parent shower object on which all scripts are attached rather then child (shower head)
    public GameObject[] nextItem; //next item tool or option
    public GameObject gesture; //hand gesture
    public UIProgressBar progressBar; //progress
    #endregion

    #region private members
    /// <summary>
    /// Links the press and release callbacks to OnTriggerStay. Water only counts while this is
    /// true.
    /// </summary>
    private bool pressedChecker;
    private Vector3 initialPos;
    #endregion

    // Use this for initialization
    void Start()
    {
        // Records the start position that both passes tween back to.
        initialPos = new Vector3(showerParent.gameObject.transform.position.x, showerParent.gameObject.transform.position.y, showerParent.gameObject.transform.position.z);
    }

    /// <summary>
    /// Emission and the shower sound start on press, even when the tool is not over the dirt.
    /// </summary>
    public void OnShowerPressed()
    {
        showerParticle.emit = true;
        showerParent.GetComponent<TweenScale>().enabled = false;
        SoundManager.Instance.PlayShowerSound();
        gesture.SetActive(false);
        pressedChecker = true;
    }

    /// <summary>
    /// Releasing stops water, sound and progress.
    /// </summary>
    public void OnShowerReleased()
    {
        showerParticle.emit = false;
        SoundManager.Instance.StopInGameLoop();
        pressedChecker = false;
    }

    /// <summary>
    /// The counter is read every step, so the branch changes only after OnShower1Finished or
    /// OnShower2Finished runs.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (GameManager.Instance.showerCounter == 0) // first shower
        {
            // Each step adds 0.003 to four drops and to the bar. Starting from 0, 0.99 / 0.003 =
            // 330, so the pass finishes after about 331 steps.
            if (other.gameObject.tag == "Dirt" && pressedChecker) {
                // wash main water drops on face
                waterDrops[0].alpha += 0.003f;
                waterDrops[1].alpha += 0.003f;
                waterDrops[6].alpha += 0.003f;
                waterDrops[7].alpha += 0.003f;
                progressBar.value += 0.003f;
                // Only drop 1 is tested, so the other drops raised alongside it share its timing.
                if (waterDrops[1].alpha > 0.99f) {
                    showerParent.GetComponent<BoxCollider>().enabled = false;
                    showerParent.GetComponent<UIDragObject>().enabled = false;
                    showerParent.GetComponent<ToolController>().enabled = false;
                    this.GetComponent<BoxCollider>().enabled = false;
                    this.GetComponent<UITexture>().color = Color.gray;
                    showerParticle.emit = false;
                    TweenPosition.Begin(showerParent.gameObject, 0.5f, initialPos, true);
                    // Pass 0 unlocks item 0, whitens item 1 and shows item 4. nextItem needs at
                    // least six elements.
                    nextItem[0].GetComponent<BoxCollider>().enabled = true;
                    nextItem[0].GetComponent<TweenScale>().enabled = true;
                    nextItem[1].GetComponent<UITexture>().color = Color.white;
                    nextItem[4].gameObject.SetActive(true);
                    // The counter changes five seconds later, so staying in the trigger before
                    // then still runs this branch with the collider off.
                    Invoke("OnShower1Finished", 5f);
                    Invoke("OnProgressZero", 1f);
                    SoundManager.Instance.StopInGameLoop();
                    EmitShineParticles.Instance.EmitTheParticles();
                }
            }

        } else // second shower
        {
            // The second pass subtracts instead. A drop at alpha 1 falls below 0.001 after about
            // 334 steps.
            if (other.gameObject.tag == "Dirt" && pressedChecker) {
                //wash other water drops on face
                waterDrops[2].alpha -= 0.003f;
                waterDrops[3].alpha -= 0.003f;
                waterDrops[4].alpha -= 0.003f;
                waterDrops[5].alpha -= 0.003f;
                waterDrops[8].alpha -= 0.003f;
                waterDrops[9].alpha -= 0.003f;
                progressBar.value += 0.003f;
                // Completion depends on drop 3 alone.
                if (waterDrops[3].alpha < 0.001f) {
                    showerParent.GetComponent<UIDragObject>().enabled = false;
                    showerParent.GetComponent<BoxCollider>().enabled = false;
                    showerParent.GetComponent<ToolController>().enabled = false;
                    this.GetComponent<BoxCollider>().enabled = false;
                    this.GetComponent<UITexture>().color = Color.gray;
                    showerParticle.emit = false;
                    TweenPosition.Begin(showerParent.gameObject, 0.5f, initialPos, true);
                    // Pass two unlocks items 2, 3 and 5 instead.
                    nextItem[2].GetComponent<BoxCollider>().enabled = true;
                    nextItem[2].GetComponent<TweenScale>().enabled = true;
                    nextItem[3].GetComponent<UITexture>().color = Color.white;
                    nextItem[5].SetActive(true);
                    Invoke("OnShower2Finished", 5f);
                    Invoke("OnProgressZero", 1f);
                    SoundManager.Instance.StopInGameLoop();
                    EmitShineParticles.Instance.EmitTheParticles();
                }
            }
        }
    }

    // first shower wash finished
    void OnShower1Finished()
    {
        // Moves the counter so the next trigger step takes the second-pass branch. The tool
        // controller and this collider come back, but the parent's drag and collider stay as pass
        // 0 left them.
        GameManager.Instance.showerCounter++;
        showerParent.GetComponent<ToolController>().enabled = true;
        this.GetComponent<BoxCollider>().enabled = true;
    }

    // second shower wash finished
    void OnShower2Finished()
    {
        // Resetting to 0 makes a later use start again with the first pass.
        GameManager.Instance.showerCounter = 0;
    }
    /// <summary>
    /// Shared by both passes. It runs one second after each one finishes.
    /// </summary>
    void OnProgressZero()
    {
        progressBar.value = 0f;
    }
}
