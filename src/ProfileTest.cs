/*
 * Runs a scripted check of Profile on Start. It clears PlayerPrefs, creates two profiles and
 * writes values into each, then uses Test.Is and Debug.Log to check the current profile's values,
 * the per-key lists across profiles, switching and deletion. It also reads raw PlayerPrefs keys
 * such as "ProfileKeys0" and "Profile0Score" to show how Profile lays out its data. Each step
 * relies on the state the previous one left behind.
 */
using UnityEngine;

public class ProfileTest : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Wipes every saved preference, real player data included, so that profile ids start from
		// an empty state.
		PlayerPrefs.DeleteAll();
		Debug.Log("Creating new profile...");
		// The test expects Create to make the new profile current, so the Set calls that follow go
		// into it.
		Profile.Create();
		Profile.SetString("Name", "Minetia");
		Profile.SetInt("Score", 5);
		Profile.SetFloat("Float", 0.4f);
		Test.Is("Profile Name", Profile.GetString("Name"), "Minetia");
		
		Debug.Log("Creating new profile...");
		Profile.Create();
		Profile.SetString("Name", "Solvovel");
		Test.Is("Profile Name", Profile.GetString("Name"), "Solvovel");
		
		Debug.Log("Retrieving list...");
		// The expected order puts the second profile at index 0 and the first at index 1.
		string[] names = Profile.GetStringList("Name");
		Test.Is("Names List [0]", names[0], "Solvovel");
		Test.Is("Names List [1]", names[1], "Minetia");
		
		Debug.Log("Switching back to Minetia profile...");
		// Id 0 is expected to be the first profile, the one that holds Score and Float.
		Profile.Switch(0);
		Test.Is("Score", Profile.GetInt("Score"), 5);
		// The second profile never set Score, so its entry is expected to read 0.
		Debug.Log("Score list... should print {0, 5}");
		int[] scores = Profile.GetIntList("Score");
		foreach (int i in scores) {
			Debug.Log("Score list:" + i);
		}
		
		Test.Is("Float", Profile.GetFloat("Float"), 0.4f);
		Debug.Log("Float list... should print {0, 0.4f}");
		float[] floats = Profile.GetFloatList("Float");
		foreach (float i in floats) {
			Debug.Log("Score list:" + i);
		}
		
		Debug.Log("Check Keys...");
		Debug.Log("Has key score: " + PlayerPrefs.HasKey("ProfileKeys0"));
		Debug.Log("Has key score: " + PlayerPrefs.HasKey("Profile0Score"));
		Debug.Log("Has key float: " + PlayerPrefs.HasKey("Profile0Float"));
		Debug.Log("Has key name: " + PlayerPrefs.HasKey("Profile0Name"));
		
		// Read with the default '\n' separator.
		string[] keys = PlayerPrefsX.GetStringArray("ProfileKeys0");
		Debug.Log("Keys: " + string.Join(", ", keys));

		Debug.Log("Delete...");
		// Deletes the current profile, which is profile 0 after the earlier Switch(0).
		Profile.Delete();

		Debug.Log("Is Deleted...");
		Debug.Log("Has key score: " + PlayerPrefs.HasKey("ProfileKeys0"));
		Debug.Log("Has key score: " + PlayerPrefs.HasKey("Profile0Score"));
		Debug.Log("Has key float: " + PlayerPrefs.HasKey("Profile0Float"));
		Debug.Log("Has key name: " + PlayerPrefs.HasKey("Profile0Name"));
		
		string arrayIds = string.Empty;
		foreach (int id in Profile.IdsList) {
			arrayIds += id + ", ";
		}
		Debug.Log("Remaining ids: " + arrayIds);
		
		names = Profile.GetStringList("Name");
		Debug.Log("Remaining names: " + string.Join(", ", names));
		
		// Switches to the other remaining id and deletes it as well, then logs the ids that are
		// left.
		Profile.Switch(1);
		Profile.Delete();
		arrayIds = string.Empty;
		foreach (int id in Profile.IdsList) {
			arrayIds += id + ", ";
		}
		Debug.Log("Remaining ids: " + arrayIds);

		// Clears everything again so the test leaves no profile data behind.
		PlayerPrefs.DeleteAll();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
