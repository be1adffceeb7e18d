/*
 * Holds the profile key name for the current background sound setting.
 */
using UnityEngine;



public class ProfileStrings {
	// Background sounds
    public const string CURRENT_BGS = "Current.Bgs";
}
