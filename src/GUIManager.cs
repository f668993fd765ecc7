/*
 * Prints the current coin count. Awake publishes the newest instance through the static field.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
	internal static GUIManager instance;

	void Awake()
	{
		instance = this;
	}

	internal void UpdateGUI()
	{
		print("In game coins: " + Game.noOfCoinsLeft);
	}
}
