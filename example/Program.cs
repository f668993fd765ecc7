/*
 * Runs game scripts outside the engine. Main sets the level name, loads the main screen and the
 * purchase controller, then buys each product named in the arguments.
 */
using System.Reflection;
using System.Threading;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Mimics engine startup by constructing the script and then calling its non-public Awake and
	/// then Start through reflection. A method that is missing or public is skipped.
	/// </summary>
	public static T Load<T>() where T : MonoBehaviour, new()
	{
		T script = new T();
		foreach(string message in new[] { "Awake", "Start" })
			typeof(T).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
		return script;
	}

	static void Main(string[] args)
	{
		Application.loadedLevelName = "Main Menu";
		Load<MainScreen>();
		InAppController controller = Load<InAppController>();
		foreach(string productIdentifier in args)
		{
			controller.PurchaseProduct(productIdentifier);
			Thread.Sleep(3500);
		}
	}
}
