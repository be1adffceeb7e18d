/*
 * Logs "OK" or a "FAIL" error for a value against its expected value; the int and float overloads
 * compare their ToString forms, so floats match only when their default strings are equal.
 */
using UnityEngine;

public class Test {
	public static void Is(string message, string value, string expected) {
		if (value == expected) {
			Debug.Log("OK: " + message + " is " + expected); 
		} else {
			Debug.LogError("FAIL: " + message + " is " + value + " but " + expected + " was expected!"); 
		}
	}
	
	public static void Is(string message, int value, int expected) {
		Is(message, value.ToString(), expected.ToString());
	}
	
	public static void Is(string message, float value, float expected) {
		Is(message, value.ToString(), expected.ToString());
	}
}
