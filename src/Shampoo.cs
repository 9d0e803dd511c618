using UnityEngine;

public class Shampoo : MonoBehaviour
{
    #region public members
    public GameObject shampooParent; //shampoo parent object on which all scripts are attached rather then child (shampoo bottle) object
    public UITexture soapFoam; //soap foam texture 
    public GameObject drop; //drop object to visulaize a drop of shampoo for few seconds
    public GameObject gesture; //hand gesture
    #endregion

    #region private members
    private Vector3 initialPos; //initial position of tool
    #endregion

    // Use this for initialization
    void Start()
    {
        // The start position is saved so the bottle can return after pouring.
        initialPos = new Vector3(shampooParent.gameObject.transform.position.x, shampooParent.gameObject.transform.position.y, shampooParent.gameObject.transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnShampooPressed()
    {
        shampooParent.GetComponent<TweenScale>().enabled = false;
        gesture.SetActive(false);
    }

    public void OnShampooReleased()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "HairDirt") {
            // set tool on hair dirt position
            shampooParent.GetComponent<UIDragObject>().enabled = false;
            shampooParent.GetComponent<BoxCollider>().enabled = false;
            shampooParent.GetComponent<ToolController>().enabled = false;
            // The bottle is placed 0.15 right and 0.3 above the dirt point. As a Vector2 the
            // target has z = 0.
            var CollPos = new Vector2(other.gameObject.transform.position.x + 0.15f, other.gameObject.transform.position.y + 0.3f);
            TweenPosition.Begin(shampooParent.gameObject, 0.5f, CollPos, true);
            // open shampoo bottle to drop shampoo or pour a drop of shampoo
            this.GetComponent<TweenRotation>().PlayForward();
            drop.SetActive(true);
            // After 3 s the bottle returns and is greyed out. This tool adds no progress and
            // unlocks no next step.
            Invoke("ShampooFinished", 3f);
        }
    }
    void ShampooFinished()
    {
        TweenPosition.Begin(shampooParent.gameObject, 1f, initialPos, true);
        this.GetComponent<UITexture>().color = Color.gray;
        // The duration is set before PlayReverse so the bottle closes in 0.5 s. The new duration
        // stays on the tween for later plays.
        this.GetComponent<TweenRotation>().duration = 0.5f;
        this.GetComponent<TweenRotation>().PlayReverse();
    }
}
