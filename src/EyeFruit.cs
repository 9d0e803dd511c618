using UnityEngine;

/// <summary>
/// One instance per fruit slice. Both slices count into the shared GameManager.fruitsCounter, and
/// whichever lands second finishes the step.
/// </summary>
public class EyeFruit : MonoBehaviour
{

    #region public members
    public TweenScale[] fruits; //fruits tweens array
    public Texture fruitOnEye; //fruit texture which will be mixed with base texture 
    public GameObject nextButton; //bottom corner next button will be enabled later
    public GameObject gesture; //hand gesture
    public UIProgressBar progressBar; //progress bar
    public TweenPosition progressTween; //progress bar tween
    #endregion

    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }

    // to check eye fruit is pressed or not
    void OnPress(bool isPressed)
    {
        if (isPressed) {
            gesture.SetActive(false);
            // stop the scale tweens of all fruits
            for (var i = 0; i < fruits.Length; i++) {
                fruits[i].GetComponent<TweenScale>().enabled = false;
            }
        } else {

        }
    }
    void OnTriggerEnter(Collider other)
    {
        // set left fruit texture on eye
        if (other.gameObject.tag == "LeftEye") {
            // Each eye adds 0.5, so the two slices together take the bar from 0 to 1.
            GameManager.Instance.fruitsCounter++;
            progressBar.value += 0.5f;
            this.GetComponent<UITexture>().mainTexture = fruitOnEye;
            this.GetComponent<UITexture>().MakePixelPerfect();
            other.gameObject.SetActive(false);
            // Collider, drag and ToolController are switched off so the slice stays on the eye and
            // cannot trigger again.
            this.GetComponent<BoxCollider>().enabled = false;
            this.GetComponent<UIDragObject>().enabled = false;
            this.GetComponent<ToolController>().enabled = false;
            TweenPosition.Begin(this.gameObject, 0.5f, other.gameObject.transform.position, true);
            // A counter above 1 means both eyes are covered. OnFruitFinished runs 3 s later.
            if (GameManager.Instance.fruitsCounter > 1) {
                //check if both fruits out on eyes then start timer of 3 seconds to enable next button
                Invoke("OnFruitFinished", 3f);
            }
        } else if (other.gameObject.tag == "RightEye") {
            // set right fruit texture on eye
            GameManager.Instance.fruitsCounter++;
            progressBar.value += 0.5f;
            this.GetComponent<UITexture>().mainTexture = fruitOnEye;
            this.GetComponent<UITexture>().MakePixelPerfect();
            other.gameObject.SetActive(false);
            this.GetComponent<BoxCollider>().enabled = false;
            this.GetComponent<UIDragObject>().enabled = false;
            this.GetComponent<ToolController>().enabled = false;

            TweenPosition.Begin(this.gameObject, 1f, other.gameObject.transform.position, true);
            if (GameManager.Instance.fruitsCounter > 1) {
                Invoke("OnFruitFinished", 3f);
            }
        }
    }

    // to release both fruits from eyes and gray out the third fruit image
    void OnFruitFinished()
    {
        // With gravity on, both slices drop off the face. OnNextItem deactivates them 1.5 s later.
        fruits[0].gameObject.GetComponent<Rigidbody>().useGravity = true;
        fruits[1].gameObject.GetComponent<Rigidbody>().useGravity = true;
        // Index 2 is greyed out, so fruits needs at least three entries.
        fruits[2].gameObject.GetComponent<UITexture>().color = Color.gray;
        nextButton.SetActive(true);
        EmitShineParticles.Instance.EmitTheParticles();
        progressTween.PlayForward();
        Invoke("OnNextItem", 1.5f);
    }

    void OnNextItem()
    {
        fruits[0].gameObject.SetActive(false);
        fruits[1].gameObject.SetActive(false);
    }
}
