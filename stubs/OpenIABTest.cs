// Stand-in for the billing service (not rebuilt): every purchase is answered unpaid.
public class OpenIABTest
{
	internal static OpenIABTest instance = new OpenIABTest();

	internal void PurchaseProduct(string productIdentifier)
	{
		InAppController.instance.OnPurchaseFailed("not paid for " + productIdentifier);
	}
}
