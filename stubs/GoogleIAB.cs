// Stand-in for the Google Play billing plug-in: no store is reached. Every purchase is answered
// unpaid, so nothing unlocks; it prints the product that was asked for.
using System;

public static class GoogleIAB
{
	public static void purchaseProduct(string sku, string developerPayload)
	{
		Console.WriteLine("billing: " + sku + " asked for, not paid");
	}
}
