using UnityEngine;

public class ChordResultSet : MonoBehaviour {
	
	public int priority;
	public TextMesh grade;
	public TextMesh function;
	
	private string[] analise;
	
	// Use this for initialization
	void Start () {
		analise = LoadChords.GetAnalise(priority);
		
		grade.text = analise[0];
		function.text = analise[1];
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
