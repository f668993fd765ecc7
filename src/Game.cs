/*
 * Holds game settings in static fields. SaveGameSettings writes the theme flag and the coin count
 * to PlayerPrefs but never stores isReadyForAppStore.
 */
using UnityEngine;

public class Game
{
	public static bool isReadyForAppStore = true;
	public static int isAllThemeUnlocked = 0;
	public static int noOfCoinsLeft = 0;

	internal static void SaveGameSettings()
	{
		PlayerPrefs.SetInt("Is All Theme Unlocked", isAllThemeUnlocked);
		PlayerPrefs.SetInt("No Of Coins Left", noOfCoinsLeft);
	}
}
