/*
 * Stores arrays in Unity PlayerPrefs as single strings. Each Set method joins the values with a
 * separator ('|' for bool, int and float arrays, '\n' by default for strings) and writes one
 * string key; each Get method splits that string and converts the pieces back. A Vector3 is stored
 * through the float-array path. Set methods return false for an empty array, or when
 * PlayerPrefs.SetString throws, which is logged. Get methods return an empty array when the key is
 * absent, or a default-filled one in the overloads that take defaults. A key must be read with the
 * same element type and separator it was written with.
 */
using System;
using System.Text;
using UnityEngine;

public static class PlayerPrefsX {
	/// <summary>
	/// Saved as a three-element float array, so GetVector3 reads x, y, z back in that order.
	/// </summary>
	public static bool SetVector3(string key, Vector3 vector) {
		float[] floatArray = {vector.x, vector.y, vector.z};
		return SetFloatArray(key, floatArray);
	}
	
	public static Vector3 GetVector3 (string key) {
		float[] floatArray = GetFloatArray(key);
		
		// An absent key gives an empty array, so a missing vector, or one stored with fewer than
		// three values, reads as Vector3.zero.
		if (floatArray.Length < 3) {
			return Vector3.zero;
		}
		
		return new Vector3 (floatArray[0], floatArray[1], floatArray[2]);
	}

	/// <summary>
	/// An empty array writes nothing and returns false; otherwise {true, false, true} is stored as
	/// "True|False|True".
	/// </summary>
	public static bool SetBoolArray(string key, params bool[] boolArray) {
		if (boolArray.Length == 0) {
			return false;
		}

		StringBuilder stringArray = new StringBuilder();

		
		// Stops one short of the end so that the last value is appended without a trailing
		// separator.
		for (int i = 0; i < boolArray.Length - 1; i++) {
			stringArray.Append(boolArray[i]).Append("|");
		}
		stringArray.Append(boolArray[boolArray.Length-1]);
		
		try {
			PlayerPrefs.SetString(key, stringArray.ToString());
		} catch (Exception e) {
			Debug.LogError(e);
			return false;
		}
		
		return true;
	}
	
	public static bool[] GetBoolArray (string key) {
		if (PlayerPrefs.HasKey (key)) {
			// "|"[0] is the char '|'; Convert.ToBoolean accepts "True" and "False" in any letter
			// case.
			string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
			bool[] boolArray = new bool[stringArray.Length];
			
			for (int i = 0; i < stringArray.Length;  i++) {
				boolArray[i] = Convert.ToBoolean(stringArray[i]);
			}
			
			return boolArray;
		}
		
		return new bool[0];
	}
	
	/// <summary>
	/// The defaults apply only when the key is absent; an existing key returns its stored array
	/// whatever its length.
	/// </summary>
	public static bool[] GetBoolArray (string key, bool defaultValue, int defaultSize) {
		if (PlayerPrefs.HasKey (key)) {
			return GetBoolArray (key);
		}
		
		bool[] boolArray = new bool[defaultSize];
		for (int i = 0; i < defaultSize; i++) {
			boolArray[i] = defaultValue;
		}
		
		return boolArray;
	}
	
	/// <summary>
	/// Same format as the bool version: {3, 0, 12} is stored as "3|0|12".
	/// </summary>
	public static bool SetIntArray(string key, params int[] intArray) {
		if (intArray.Length == 0) {
			return false;
		}

		StringBuilder stringArray = new StringBuilder();

		
		for (int i = 0; i < intArray.Length - 1; i++) {
			stringArray.Append(intArray[i]).Append("|");
		}
		stringArray.Append(intArray[intArray.Length-1]);
		
		try {
			PlayerPrefs.SetString(key, stringArray.ToString());
		} catch (Exception e) {
			Debug.LogError(e);
			return false;
		}
		
		return true;
	}
	
	public static int[] GetIntArray (string key) {
		if (PlayerPrefs.HasKey (key)) {
			string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
			int[] intArray = new int[stringArray.Length];
			
			for (int i = 0; i < stringArray.Length;  i++) {
				// Convert.ToInt32 parses each piece using the current culture.
				intArray[i] = Convert.ToInt32(stringArray[i]);
			}
			
			return intArray;
		}
		
		return new int[0];
	}
	
	public static int[] GetIntArray (string key, int defaultValue, int defaultSize) {
		if (PlayerPrefs.HasKey (key)) {
			return GetIntArray (key);
		}
		
		int[] intArray = new int[defaultSize];
		for (int i = 0; i < defaultSize; i++) {
			intArray[i] = defaultValue;
		}
		
		return intArray;
	}
	
	/// <summary>
	/// Floats are written with float.ToString and read back with Convert.ToSingle, and both use the
	/// current culture.
	/// </summary>
	public static bool SetFloatArray(string key, params float[] floatArray) {
		if (floatArray.Length == 0) {
				return false;
		}
		
		StringBuilder stringArray = new StringBuilder();

		
		for (int i = 0; i < floatArray.Length - 1; i++) {
			stringArray.Append(floatArray[i]).Append("|");
		}
		stringArray.Append(floatArray[floatArray.Length-1]);
		
		try {
			PlayerPrefs.SetString(key, stringArray.ToString());
		} catch (Exception e) {
			Debug.LogError(e);
			return false;
		}
		
		return true;
	}
	
	public static float[] GetFloatArray (string key) {
		if (PlayerPrefs.HasKey (key)) {
			string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
			float[] floatArray = new float[stringArray.Length];
			
			for (int i = 0; i < stringArray.Length;  i++) {
				floatArray[i] = Convert.ToSingle(stringArray[i]);
			}
			
				return floatArray;
		}
		
		return new float[0];
	}
	
	public static float[] GetFloatArray (string key, float defaultValue, int defaultSize) {
		if (PlayerPrefs.HasKey (key)) {
			return GetFloatArray (key);
		}
		
		float[] floatArray = new float[defaultSize];
		for (int i = 0; i < defaultSize; i++) {
			floatArray[i] = defaultValue;
		}
		
		return floatArray;
	}
	
	/// <summary>
	/// Elements must not contain the separator, because GetStringArray splits on it and would
	/// return more elements than were stored.
	/// </summary>
	public static bool SetStringArray(string key, char separator, params string[] stringArray) {
		if (stringArray.Length == 0) {
			return false;
		}
		
		try {
			PlayerPrefs.SetString(key, String.Join(separator.ToString(), stringArray));
		} catch (Exception e) {
			Debug.LogError(e);
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// Uses '\n', the same separator that GetStringArray(key) and the defaultValue overload without
	/// a separator split on.
	/// </summary>
	public static bool SetStringArray(string key, params string[] stringArray) {
		if (!SetStringArray(key, '\n', stringArray) )
			return false;
		else
			return true;
	}
	
	/// <summary>
	/// The separator passed here must match the one that was used when the array was written.
	/// </summary>
	public static string[] GetStringArray (string key, char separator) {
		if (PlayerPrefs.HasKey (key)) {
			return PlayerPrefs.GetString(key).Split(separator);
		}
		
		return new string[0];
	}
	
	public static string[] GetStringArray (string key) {
		if (PlayerPrefs.HasKey (key)) {
			return PlayerPrefs.GetString(key).Split('\n');
		}
		
		return new string[0];
	}
	
	/// <summary>
	/// defaultSize copies of defaultValue are returned only when the key does not exist.
	/// </summary>
	public static string[] GetStringArray (string key, char separator, string defaultValue, int defaultSize) {
		if (PlayerPrefs.HasKey (key)) {
			return PlayerPrefs.GetString(key).Split(separator);
		}
		
		string[] stringArray = new string[defaultSize];
		for (int i = 0; i < defaultSize; i++) {
			stringArray[i] = defaultValue;
		}
		
		return stringArray;
	}
	
	public static string[] GetStringArray (string key, string defaultValue, int defaultSize) {
		return GetStringArray(key, '\n', defaultValue, defaultSize);
	}
}
