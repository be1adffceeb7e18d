/*
 * Lets the player answer major or minor by tap or by keyboard key, locking the button and its
 * siblings and passing its scale to the staff; PunchColor flashes the button and fades it back
 * over punchTime seconds.
 */
using UnityEngine;

public class MajorMinorButton : MonoBehaviour
{

	public Staff staff;
	public int scale;
	public string key;

	private Color normalColor;
	private Color punchColor;
	private float punchTime = 1;
	private float punchEndTime;
	private bool punching;
	private bool locked;

	void Start() {
		normalColor = renderer.material.color;
		
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}

	void Update() {
		// Blends from the punch colour toward the normal colour, then sets the normal colour
		// exactly once punchEndTime has passed.
		if(punching) {
			float t0 = punchEndTime - punchTime;
			float t = Time.time - t0 / punchTime;
			
			renderer.material.color = Color.Lerp(punchColor, normalColor, t);
			
			if(Time.time > punchEndTime) {
				renderer.material.color = normalColor;
				punching = false;
			}
		}
		
		// The key string gives a keyboard shortcut that takes the same path as a tap.
		if(Input.GetKeyDown(key)) {
			OnTap();
		}
	}
	
	void OnTap() {
		if(locked) {
			return;
		}

		// Broadcasting Lock to the parent locks this button and its siblings, so only one answer
		// is sent until Unlock is called.
		transform.parent.BroadcastMessage("Lock");

		staff.InputMajorMinor(scale, this);
	}

	public void Lock() {
		locked = true;
	}

	public void Unlock() {
		locked = false;
	}

	public void PunchColor(Color color) {
		punchColor = color;
		punchEndTime = Time.time + punchTime;
		punching = true;
	}

}
