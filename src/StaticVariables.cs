/// <summary>
/// State shared by the scenes: the chosen category and level, the customer being served, the
/// saved star and unlock arrays, the per-level tables and the price lists.
/// </summary>
public static class StaticVariables
{
	public static int CatergorySelect, CurrentLevel;
	public static int RandomItem, RandomGroupItem, RandomCustomer, PaymentType;
	public static int CustomerItemsPurchased, restrictNoOfOrdersForCustomer, CustomerDonePurchasing;
	public static int CustomerCoins, CustomerAmountCount, CustomerHaveRupees;
	public static float TotalPrice, ReturnAmout, AmountCalculationForCustomer;
	public static bool PauseBelt, PauseGamePlay, LevelSelectBtnPress;
	public static bool StoreFromUnlockItemPopup, StoreFromTarget, StoreFromSavePopup, CustomerEntertained;

	// Stars earned per level of each category, and which levels are open (level 1 always is).
	public static int[] CategoryArray1 = new int[10], CategoryArray2 = new int[10], CategoryArray3 = new int[10],
		CategoryArray4 = new int[10], CategoryArray5 = new int[10];
	public static int[] Category1Unlock = { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, Category2Unlock = { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 },
		Category3Unlock = { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, Category4Unlock = { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 },
		Category5Unlock = { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 };

	// Per level: customers to serve, most items one customer buys, coins for a patient customer,
	// and seconds of patience (the bar loses 1/timeArray each second). Level 1 needs no more
	// customers than the 5 starter bags.
	public static int[] TotalCusomtersInLevel = { 3, 4, 4, 5, 5, 6, 6, 7, 7, 8 };
	public static int[] TotalOrdersByCusomterInLevel = { 1, 2, 2, 2, 3, 3, 3, 4, 4, 4 };
	public static int[] CustomersCoinsInLevel = { 10, 12, 14, 16, 18, 20, 22, 24, 26, 30 };
	public static float[] timeArray = { 90f, 85f, 80f, 75f, 70f, 65f, 60f, 55f, 50f, 45f };

	// Each price is written out for the keypad and kept as a float for the bill; whole or .5, so
	// sums and change stay exact, and four items of a list stay within the 50 a customer carries.
	public static string[] ItemsPriceList1 = { "1.5", "2", "2.5", "3", "3.5", "4", "4.5", "5" };
	public static float[] ItemsPrice1 = { 1.5f, 2f, 2.5f, 3f, 3.5f, 4f, 4.5f, 5f };
	public static string[] ItemsPriceList2 = { "5.5", "6", "6.5", "7", "7.5", "8", "8.5", "9" };
	public static float[] ItemsPrice2 = { 5.5f, 6f, 6.5f, 7f, 7.5f, 8f, 8.5f, 9f };
	public static string[] ItemsPriceListForFood = { "2", "2.5", "3", "3.5", "4", "4.5", "5", "5.5", "6", "6.5", "7", "7.5", "8", "8.5", "9", "9.5" };
	public static float[] ItemsPriceForFood = { 2f, 2.5f, 3f, 3.5f, 4f, 4.5f, 5f, 5.5f, 6f, 6.5f, 7f, 7.5f, 8f, 8.5f, 9f, 9.5f };
	public static string[] ItemsPriceListForGrocery = { "1", "1.5", "2", "2.5", "3", "3.5", "4", "4.5", "5", "5.5", "6", "6.5", "7", "7.5", "8", "8.5" };
	public static float[] ItemsPriceForGrocery = { 1f, 1.5f, 2f, 2.5f, 3f, 3.5f, 4f, 4.5f, 5f, 5.5f, 6f, 6.5f, 7f, 7.5f, 8f, 8.5f };
	public static string[] ItemsPriceListForCandies = { "1.5", "2", "2.5", "3", "3.5", "4", "4.5", "5", "5.5", "6", "6.5", "7", "7.5", "8", "8.5", "9" };
	public static float[] ItemsPriceForCandies = { 1.5f, 2f, 2.5f, 3f, 3.5f, 4f, 4.5f, 5f, 5.5f, 6f, 6.5f, 7f, 7.5f, 8f, 8.5f, 9f };
	public static string[] ItemsPriceListForElectronics = { "5", "5.5", "6", "6.5", "7", "7.5", "8", "8.5", "9", "9.5", "10", "10.5", "11", "11.5", "12", "12.5" };
	public static float[] ItemsPriceForElectronics = { 5f, 5.5f, 6f, 6.5f, 7f, 7.5f, 8f, 8.5f, 9f, 9.5f, 10f, 10.5f, 11f, 11.5f, 12f, 12.5f };

	/// <summary>
	/// Clears the state of the level being played; the category, the level, LevelSelectBtnPress,
	/// the saved arrays and the tables stay.
	/// </summary>
	public static void resetAllVariables()
	{
		RandomItem = RandomGroupItem = RandomCustomer = PaymentType = 0;
		CustomerItemsPurchased = restrictNoOfOrdersForCustomer = CustomerDonePurchasing = 0;
		CustomerCoins = CustomerAmountCount = CustomerHaveRupees = 0;
		TotalPrice = ReturnAmout = AmountCalculationForCustomer = 0f;
		PauseBelt = PauseGamePlay = false;
		StoreFromUnlockItemPopup = StoreFromTarget = StoreFromSavePopup = CustomerEntertained = false;
	}
}
