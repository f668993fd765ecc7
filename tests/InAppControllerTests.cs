/*
 * Tests the purchase controller by loading it through Program.Load after setting the store flag
 * and the level name. Console output is captured in a StringWriter so printed messages can be
 * asserted. Static fields and PlayerPrefs carry over between tests, so each test sets or records
 * the values it checks first.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class InAppControllerTests
{
	StringWriter console = new StringWriter();

	InAppController Start(bool isReadyForAppStore, string level)
	{
		// Redirects the console so output from print and Debug.Log lands in this test's writer.
		Console.SetOut(console);
		Game.isReadyForAppStore = isReadyForAppStore;
		Application.loadedLevelName = level;
		return Program.Load<InAppController>();
	}

	[Fact]
	public void StartRestoresHasDoneIap()
	{
		PlayerPrefs.SetInt("Has Done IAP", 1);
		// Cleared first, so the assertion passes only if loading the controller reads the saved
		// value back.
		InAppController.hasDoneIap = 0;
		Start(true, "Main Menu");
		Assert.Equal(1, InAppController.hasDoneIap);
	}

	[Fact]
	public void StoreModeAnswersUnpaid()
	{
		// Recorded before the purchase because the static coin count carries over from other
		// tests.
		int coins = Game.noOfCoinsLeft;
		Start(true, "Main Menu").PurchaseProduct(InAppController.coinPack1IAPIdentifier);
		Assert.Contains("purchase failed with error:", console.ToString());
		Assert.Equal(coins, Game.noOfCoinsLeft);
	}

	[Fact]
	public void DummyCoinPackIsGrantedAndSaved()
	{
		PlayerPrefs.SetInt("Has Done IAP", 0);
		// Expects the second coin pack to add 30000 coins, so a balance of 500 should be saved as
		// 30500.
		int coins = Game.noOfCoinsLeft + 30000;
		// Loaded so the in-game coin message checked below can be printed.
		Program.Load<GUIManager>();
		Start(false, "Level 1").PurchaseProduct(InAppController.coinPack2IAPIdentifier);
		// Waits for delayed work started by the purchase before the assertions read its results.
		Thread.Sleep(3500);
		Assert.Equal(coins, PlayerPrefs.GetInt("No Of Coins Left", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("Has Done IAP", 0));
		Assert.Contains("In game coins: " + coins, console.ToString());
	}

	[Fact]
	public void DummyUnlockAllThemesReloadsLevel()
	{
		Game.isAllThemeUnlocked = 0;
		// Loaded so the main-menu coin message checked below can be printed.
		Program.Load<MainScreen>();
		Start(false, "Main Menu").PurchaseProduct(InAppController.unlockAllThemeIdentifier);
		Thread.Sleep(3500);
		Assert.Equal(1, PlayerPrefs.GetInt("Is All Theme Unlocked", 0));
		Assert.Contains("Main Menu coins:", console.ToString());
		// The stubbed LoadLevel only logs, so this text shows that a reload was requested.
		Assert.Contains("Reloading level", console.ToString());
	}
}
