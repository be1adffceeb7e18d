using UnityEngine;

public class RangeTest : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		DiatonicRangeTest();
	}
	
	private void DiatonicRangeTest() {
	}
}
