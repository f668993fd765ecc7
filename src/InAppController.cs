/*
 * Sends purchase requests either to a delayed simulated purchase or to OpenIABTest, then applies a
 * success by crediting coins or unlocking themes in Game. It then refreshes the active screen,
 * stores the "Has Done IAP" flag and saves game settings. purchaseUnderProcess is set when a
 * request starts and cleared by either callback.
 */
using UnityEngine;

public class InAppController : MonoBehaviour
{
	internal static InAppController instance;
	
	public static string coinPack1IAPIdentifier					= "com.vegas.slot.machine.casino.dratetia.coinpack1";
	public static string coinPack2IAPIdentifier					= "com.vegas.slot.machine.casino.dratetia.coinpack2";
	public static string coinPack3IAPIdentifier					= "com.vegas.slot.machine.casino.dratetia.coinpack3";
	public static string coinPack4IAPIdentifier					= "com.vegas.slot.machine.casino.dratetia.coinpack4";
	public static string coinPack5IAPIdentifier					= "com.vegas.slot.machine.casino.dratetia.coinpack5";
	public static string specialPack1 					        = "com.vegas.slot.machine.casino.dratetia.specialcoinpack1";
	public static string unlockAllThemeIdentifier 				= "com.vegas.slot.machine.casino.dratetia.unlockallthemes";
	bool purchaseUnderProcess = false;
	
	public static int hasDoneIap = 0;
	
	// for dummy testing
	internal bool isTesting = true;
	float dummyTestingTime = 3f;
	string currentDummyIdentifier = string.Empty;
	
	void Awake()
	{
		instance = this;
		
		// Real store purchases run only if Game.isReadyForAppStore is true when Awake runs;
		// otherwise purchases are simulated.
		if(Game.isReadyForAppStore)
			isTesting = false;
		else
			print("Purchased Enable");
	}
	
	void Start()
	{
		// If the key is absent, the in-memory value is kept as the default.
		hasDoneIap = PlayerPrefs.GetInt("Has Done IAP", hasDoneIap);
	}
	
	/// <summary>
	/// An unmatched identifier grants nothing but still refreshes the GUI, sets the flag and saves;
	/// coinPack3, for example, adds 80000 coins.
	/// </summary>
	internal void OnPurchaseSuccessful(string productIdentifier, string receipt, int quantity)
	{
		if(productIdentifier == unlockAllThemeIdentifier)
		{
			Game.isAllThemeUnlocked = 1;
		}
		else if(productIdentifier == coinPack1IAPIdentifier)
		{
			Game.noOfCoinsLeft += 10000;
		}
		else if(productIdentifier == coinPack2IAPIdentifier)
		{
			Game.noOfCoinsLeft += 30000;
		}
		else if(productIdentifier == coinPack3IAPIdentifier)
		{
			Game.noOfCoinsLeft += 80000;
		}
		else if(productIdentifier == coinPack4IAPIdentifier)
		{
			Game.noOfCoinsLeft += 250000;
		}
		else if(productIdentifier == coinPack5IAPIdentifier)
		{
			Game.noOfCoinsLeft += 550000;
		}
		
		UpdateGUI();
		
		hasDoneIap = 1;
		PlayerPrefs.SetInt("Has Done IAP", hasDoneIap);
		
		Game.SaveGameSettings();
		
		purchaseUnderProcess = false;
		
		if(isTesting)
			print("Dummy Purchase : "+currentDummyIdentifier+" Successful");
				
		// The scene reload comes after the save above, so the unlock is already stored when the
		// level restarts.
		if(productIdentifier == unlockAllThemeIdentifier)
		{
			Application.LoadLevel(Application.loadedLevel);
		}
			
	}
	
	internal void UpdateGUI()
	{
		// The "Main Menu" scene refreshes through MainScreen; any other scene refreshes through
		// GUIManager.
		if(Application.loadedLevelName == "Main Menu")
        {
            Debug.Log("hackyhack: call lobby");
			MainScreen.instance.UpdateGUI();
        }
		else
			GUIManager.instance.UpdateGUI();
	}
	
	internal void OnPurchaseFailed(string error)
	{
		Debug.Log("purchase failed with error: " + error);
		purchaseUnderProcess = false;
	}
	
	void DummyPurchase()
	{
		OnPurchaseSuccessful(currentDummyIdentifier, string.Empty, 1);
	}
	
	public void PurchaseProduct(string productIdentifier)
	{
		Debug.Log("hackyhack: PurchaseProduct function");
		Debug.Log("hackyhack: productid :" + productIdentifier);
		
		purchaseUnderProcess = true;
		
		if(isTesting)
		{
			currentDummyIdentifier = productIdentifier;
			// After 3 seconds DummyPurchase reads currentDummyIdentifier, so a second request
			// within that delay makes both pending invocations credit the later product.
			Invoke("DummyPurchase", dummyTestingTime);
		}
		else
		{
			OpenIABTest.instance.PurchaseProduct(productIdentifier);
		}
	}
	
	void RemoveActivityView ()
	{
	}
}
