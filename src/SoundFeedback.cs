using UnityEngine;

public class SoundFeedback : MonoBehaviour {
	public AudioClip tapSound;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTap() {
		AudioManager.PlaySFX(tapSound);
	}
}
