/*
 * Holds the key names used to read and write PlayerPrefs values.
 */
using UnityEngine;

public class GamePrefs {

	public static string score = "score";
	public static string coins = "coins";
}
