using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The players' profiles, kept with PlayerPrefs. A value of the current profile is kept under
/// "Profile" + id + key and its key in the list "ProfileKeys" + id. Before any profile exists the
/// current id is -1, "no profile", and values are kept the same way.
/// </summary>
public class Profile {
	const string IDS = "ProfileIds";
	const string CURRENT = "ProfileCurrent";
	const string PREVIOUS = "ProfilePrevious";
	const string KEYS = "ProfileKeys";

	//The ids, newest first
	public static int[] IdsList {
		get { return PlayerPrefsX.GetIntArray(IDS); }
	}

	static int Current {
		get { return PlayerPrefs.GetInt(CURRENT, -1); }
	}

	//Makes a profile with the first free id, and makes it current
	public static void Create() {
		int[] ids = IdsList;
		int id = 0;
		while (Array.IndexOf(ids, id) >= 0)
			id++;

		int[] newIds = new int[ids.Length + 1];
		newIds[0] = id;
		ids.CopyTo(newIds, 1);
		PlayerPrefsX.SetIntArray(IDS, newIds);
		Switch(id);
	}

	public static void Switch(int id) {
		PlayerPrefs.SetInt(PREVIOUS, Current);
		PlayerPrefs.SetInt(CURRENT, id);
	}

	//Makes the profile before the last switch current again
	public static void Revert() {
		Switch(PlayerPrefs.GetInt(PREVIOUS, -1));
	}

	//Removes the current profile with its values; the first remaining one becomes current
	public static void Delete() {
		int id = Current;
		foreach (string key in PlayerPrefsX.GetStringArray(KEYS + id))
			PlayerPrefs.DeleteKey(Key(key, id));
		PlayerPrefs.DeleteKey(KEYS + id);

		List<int> ids = new List<int>(IdsList);
		ids.Remove(id);
		if (!PlayerPrefsX.SetIntArray(IDS, ids.ToArray()))
			PlayerPrefs.DeleteKey(IDS);
		PlayerPrefs.SetInt(CURRENT, ids.Count > 0 ? ids[0] : -1);
	}

	public static void Clear() {
		foreach (int id in IdsList) {
			Switch(id);
			Delete();
		}
	}

	static string Key(string key, int id) {
		return "Profile" + id + key;
	}

	//The current profile's key for a value, added once to its key list
	static string Keep(string key) {
		string[] keys = PlayerPrefsX.GetStringArray(KEYS + Current);
		if (Array.IndexOf(keys, key) < 0) {
			Array.Resize(ref keys, keys.Length + 1);
			keys[keys.Length - 1] = key;
			PlayerPrefsX.SetStringArray(KEYS + Current, keys);
		}
		return Key(key, Current);
	}

	public static void SetString(string key, string value) {
		PlayerPrefs.SetString(Keep(key), value);
	}

	public static void SetInt(string key, int value) {
		PlayerPrefs.SetInt(Keep(key), value);
	}

	public static void SetFloat(string key, float value) {
		PlayerPrefs.SetFloat(Keep(key), value);
	}

	public static void SetBool(string key, bool value) {
		SetInt(key, value ? 1 : 0);
	}

	public static string GetString(string key, string defaultValue = "") {
		return PlayerPrefs.GetString(Key(key, Current), defaultValue);
	}

	public static int GetInt(string key, int defaultValue = 0) {
		return PlayerPrefs.GetInt(Key(key, Current), defaultValue);
	}

	public static float GetFloat(string key, float defaultValue = 0) {
		return PlayerPrefs.GetFloat(Key(key, Current), defaultValue);
	}

	public static bool GetBool(string key, bool defaultValue) {
		return GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	//A key's value in each profile, in IdsList order
	static T[] GetList<T>(string key, Func<string, T> get) {
		int[] ids = IdsList;
		T[] list = new T[ids.Length];
		for (int i = 0; i < ids.Length; i++)
			list[i] = get(Key(key, ids[i]));
		return list;
	}

	public static string[] GetStringList(string key) {
		return GetList(key, k => PlayerPrefs.GetString(k));
	}

	public static int[] GetIntList(string key) {
		return GetList(key, k => PlayerPrefs.GetInt(k));
	}

	public static float[] GetFloatList(string key) {
		return GetList(key, k => PlayerPrefs.GetFloat(k));
	}
}
