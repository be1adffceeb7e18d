/*
 * Forwards a tap as the named message to target; Unity logs an error if no component there handles
 * it.
 */
using UnityEngine;

public class SendMessageButton: MonoBehaviour {
	
	public GameObject target;
	public string message;
	
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	
	void OnTap() {
		target.SendMessage(message);
	}
}
