using UnityEngine;

public class OptionsTest : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Debug.Log(Options.ToString());
		
		Options.Load(2);
		
		Debug.Log(Options.ToString());
	}
	
	// Update is called once per frame
	void Update () {
	}
}
