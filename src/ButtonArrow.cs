/*
 * An arrow button that steps its linked ButtonSelector when tapped. A Down arrow increments the
 * selector's index and an UP arrow decrements it. Either call then makes the selector's
 * ButtonManager re-run VerifyConditions.
 */
using UnityEngine;

public class ButtonArrow : MonoBehaviour {

    public ButtonSelector selector;
    public enum ArrowType { UP, Down };
    public ArrowType arrowType;

	// Use this for initialization
	void Start () 
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
        // Moves the object onto the button touch processor's layer.
        gameObject.layer = LayerMask.NameToLayer(ButtonTouchProcessor.layerName);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTap()
    {
        Debug.Log("Clicou");
        if (arrowType == ArrowType.Down)
        {
           selector.IncrementIndice();
        }

        if (arrowType == ArrowType.UP)
        {
           selector.DecrementIndice();
        }
    }
}
