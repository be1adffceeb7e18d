using UnityEngine;

/// <summary>
/// This component starts the set BGS when the object starts
/// </summary>
public class BGSBehaviour : MonoBehaviour 
{
    public string clipName = "menu";
    public bool loop = true;

	// Use this for initialization
	void Start () 
    {
        // Plays clipName once on start. loop defaults to true.
        AudioManager.PlayBGS(clipName, loop);
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
