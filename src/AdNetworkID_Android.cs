/// <summary>
/// Store identifiers of the Android build.
/// </summary>
public static class AdNetworkID_Android
{
	/// <summary>The store page of this app; its package id prefixes the in-app SKUs.</summary>
	public static string RateApp_URL = "https://play.google.com/store/apps/details?id=com.syrinia.supermarket.cashier.cashregister";
}
