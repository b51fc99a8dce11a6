/*
 * Runs an in-game store screen: tab handlers switch which item tiles are visible, and item
 * handlers either spend the coin balance or start an in-app purchase. Balances and ownership flags
 * live in PlayerPrefs, most keyed by the selected category number from StaticVariables (category 3
 * uses "Bags3", "AtmCard3" and so on). Each change is written to PlayerPrefs first and then read
 * back into the matching Text label. Completed store purchases arrive through PurchaseSuccessful,
 * which credits coins or items. Coroutines slide the store and special-offer popups in and out by
 * adding and removing tween components, and opening the store ends by setting Time.timeScale to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GSSAndroidInApp;

/// <summary>
/// Implements the purchase-event interface so that it can pass itself as the callback to
/// PurchaseItem and receive PurchaseSuccessful.
/// </summary>
public class StoreScript : MonoBehaviour, IinAppPurchaseEvents {

	/// <summary>
	/// Coin pack tiles; specialCoins is shown only when the per-category special-offer condition in
	/// coinsClicked or CoinsButton holds.
	/// </summary>
	public GameObject coin1, coin2, coin3, specialCoins;
	public GameObject bag, robot, candy;
	/// <summary>
	/// Machine tiles, shown only on the machines tab.
	/// </summary>
	public GameObject creditcard, barcode, nfc;
	/// <summary>
	/// Labels showing the per-category counts of bags, robots and candies.
	/// </summary>
	public GameObject TopBagsText, TopRobotsText, TopCandiesText;
	public GameObject TapSound;
	public GameObject SpecialPopup;
	public GameObject TotalCoins;
	public GameObject NotEnoughObj;
	/// <summary>
	/// Icons switched on once the matching machine is bought for the current category.
	/// </summary>
	public GameObject ATMIcon, NFCIcon, BarCodeMachineIcon;
	/// <summary>
	/// Hidden when the barcode machine is bought.
	/// </summary>
	public GameObject ScreenMonitor;

	/// <summary>
	/// Menus, buttons and text used only by checkCoinsForUnlockItem to turn an unlock prompt into a
	/// buy-now prompt once enough coins exist.
	/// </summary>
	public GameObject AtmMenu, BarCodeMenu, NFCMEnu;
	public GameObject BuyNowBtn, CoinsBuyBtn, NotEnoughText;

	public GameObject StorePopup;
	public GameObject TransBG;
	public GameObject LevelTarget;

	public GameObject Coins;
	public GameObject Powerup;
	public GameObject Machine;

	void Start () {
		// Reads counts for the current category only, so switching category needs this refresh
		// again; a missing key reads as 0.
		TopBagsText.GetComponent<Text>().text = PlayerPrefs.GetInt("Bags" + StaticVariables.CatergorySelect).ToString();
		TopRobotsText.GetComponent<Text>().text = PlayerPrefs.GetInt("Robot" + StaticVariables.CatergorySelect).ToString();
		TopCandiesText.GetComponent<Text>().text = PlayerPrefs.GetInt("Candy" + StaticVariables.CatergorySelect).ToString();
	}

	void Update () {


	}

	public void coinsClicked(){

		// A Sound value of 0, which is also PlayerPrefs' default for a missing key, means sound is
		// on; every handler checks it the same way.
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}

		coin1.SetActive(true);
		coin2.SetActive(true);
		coin3.SetActive(true);

		// The special pack appears only if the category's Done flag is still 0 and the current
		// level equals the level stored under that category's Random key. With category 2,
		// Category2Done 0, Category2Random 4 and CurrentLevel 4, the pack is shown; a category
		// outside 1 to 5 never shows it.
		if(StaticVariables.CatergorySelect==1){

			if(PlayerPrefs.GetInt("Category1Done")==0 && StaticVariables.CurrentLevel==PlayerPrefs.GetInt("Category1Random")){
				specialCoins.SetActive(true);
				
			} 
			
		}else if(StaticVariables.CatergorySelect==2){

			if(PlayerPrefs.GetInt("Category2Done")==0 && StaticVariables.CurrentLevel==PlayerPrefs.GetInt("Category2Random")){
				
				specialCoins.SetActive(true);
			}
			
		}else if(StaticVariables.CatergorySelect==3){

			if(PlayerPrefs.GetInt("Category3Done")==0 && StaticVariables.CurrentLevel==PlayerPrefs.GetInt("Category3Random")){
				
				specialCoins.SetActive(true);
			}
			
		}else if(StaticVariables.CatergorySelect==4){

			if(PlayerPrefs.GetInt("Category4Done")==0 && StaticVariables.CurrentLevel==PlayerPrefs.GetInt("Category4Random")){
				
				specialCoins.SetActive(true);
			}
			
		}else if(StaticVariables.CatergorySelect==5){

			if(PlayerPrefs.GetInt("Category5Done")==0 && StaticVariables.CurrentLevel==PlayerPrefs.GetInt("Category5Random")){
				
				specialCoins.SetActive(true);
			}
		}

		// The other two tabs' tiles are hidden so that only one tab's items are visible at a time.
		bag.SetActive(false);
		robot.SetActive(false);
		candy.SetActive(false);

		creditcard.SetActive(false);
		barcode.SetActive(false);
		nfc.SetActive(false);
		
	}

	public void powerUpsClicked(){
		
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}

		bag.SetActive(true);
		robot.SetActive(true);
		candy.SetActive(true);

		coin1.SetActive(false);
		coin2.SetActive(false);
		coin3.SetActive(false);
		// specialCoins is hidden here without a condition; only the coin tab logic can show it
		// again.
		specialCoins.SetActive(false);

		creditcard.SetActive(false);
		barcode.SetActive(false);
		nfc.SetActive(false);
			
	}

	public void machinesClicked(){
		
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}

	
		creditcard.SetActive(true);
		barcode.SetActive(true);
		nfc.SetActive(true);

		coin1.SetActive(false);
		coin2.SetActive(false);
		coin3.SetActive(false);
		specialCoins.SetActive(false);

		bag.SetActive(false);
		robot.SetActive(false);
		candy.SetActive(false);
	}

	public void PlayScalingPingPongStart()
	{
		// Started by string name, so the coroutine can also be stopped by name; the target is
		// always the special coin tile.
		StartCoroutine("PlayScalingPingPong", specialCoins.gameObject);
	}
	
	IEnumerator PlayScalingPingPong(GameObject image)
	{
		// Waits 0.01 s before adding the tween. Like the other WaitForSeconds calls, this delay
		// uses scaled time and does not elapse while Time.timeScale is 0.
		yield return new WaitForSeconds(0.01f);
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = new Vector2(1,1);
		image.GetComponent<TweenScale>().to = new Vector2(1.1f,1.1f);
		image.GetComponent<TweenScale>().duration = 0.1f;
		// With a 0.1 s PingPong and the 0.4 s wait below, the tile scales 1 → 1.1 → 1 about twice
		// before the tween is removed.
		image.GetComponent<TweenScale>().style = UITweener.Style.PingPong;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds(0.4f);
		// Disabled before removal so that the scale stops changing at once, since Destroy takes
		// effect only at the end of the frame.
		image.GetComponent<TweenScale>().enabled = false;
		Destroy(image.GetComponent<TweenScale>());
	}

	public void coin1Clicked(){
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}
		// A nonzero flag skips the store request entirely; coins are credited only later, in
		// PurchaseSuccessful, and not here.
		if(PlayerPrefs.GetInt("isPurchased100Coins")==0){

			AndroidInAppPurchases.PurchaseItem("com.syrinia.supermarket.cashier.cashregister.100coins", this);

		}
		
	}

	public void coin2Clicked(){

		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}
		if(PlayerPrefs.GetInt("isPurchased500Coins")==0){
			
			AndroidInAppPurchases.PurchaseItem("com.syrinia.supermarket.cashier.cashregister.500coins", this);
			
		}
	}

	public void coin3Clicked(){

		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}
		if(PlayerPrefs.GetInt("isPurchased1000Coins")==0){
			
			AndroidInAppPurchases.PurchaseItem("com.syrinia.supermarket.cashier.cashregister.1000coins", this);
			
		}
	}

	public void specialOfferClicked(){

		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}
		if(PlayerPrefs.GetInt("isPurchasedSpecialOffer")==0){
			
			AndroidInAppPurchases.PurchaseItem("com.syrinia.supermarket.cashier.cashregister.special", this);
			
		}
	}
	
	/// <summary>
	/// Costs 10 coins: with 25 coins the check passes (25 &gt; 9), bags for the category go up by 1
	/// and the balance becomes 15; with 9 coins only the not-enough popup opens.
	/// </summary>
	public void bagClicked(){
		
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}

		int coinsVal = PlayerPrefs.GetInt("TotalCoins");
		if(coinsVal>9){
			print("Coins B" +coinsVal);
			int currentBags = PlayerPrefs.GetInt("Bags"+ StaticVariables.CatergorySelect);
			PlayerPrefs.SetInt("Bags" + StaticVariables.CatergorySelect, currentBags + 1);
			// Subtracts from the value read at the start of the method, which stays correct
			// because nothing else runs between the read and this write.
			PlayerPrefs.SetInt("TotalCoins", coinsVal-10);
			TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
			TopBagsText.GetComponent<Text>().text = PlayerPrefs.GetInt("Bags" + StaticVariables.CatergorySelect).ToString();
		}else{
			NotEnoughObj.SetActive(true);
		}
		
	}

	/// <summary>
	/// Same flow as bagClicked at 400 coins (the check is &gt; 399), adding one robot to the
	/// current category.
	/// </summary>
	public void robotClicked(){
		
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}

		int coinsVal = PlayerPrefs.GetInt("TotalCoins");
		if(coinsVal>399){
			int currentRobot = PlayerPrefs.GetInt("Robot"+ StaticVariables.CatergorySelect);
			PlayerPrefs.SetInt("Robot" + StaticVariables.CatergorySelect, currentRobot + 1);
			PlayerPrefs.SetInt("TotalCoins", coinsVal-400);
			TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
			TopRobotsText.GetComponent<Text>().text = PlayerPrefs.GetInt("Robot" + StaticVariables.CatergorySelect).ToString();
		}else{
			NotEnoughObj.SetActive(true);
		}
		
	}

	/// <summary>
	/// Same flow at 200 coins (the check is &gt; 199), adding one candy to the current category.
	/// </summary>
	public void candyClicked(){
		
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}

		int coinsVal = PlayerPrefs.GetInt("TotalCoins");
		if(coinsVal>199){
			int currentCandy = PlayerPrefs.GetInt("Candy" + StaticVariables.CatergorySelect);
			PlayerPrefs.SetInt("Candy" + StaticVariables.CatergorySelect, currentCandy + 1);
			PlayerPrefs.SetInt("TotalCoins", coinsVal-200);
			TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
			TopCandiesText.GetComponent<Text>().text = PlayerPrefs.GetInt("Candy" + StaticVariables.CatergorySelect).ToString();
		}else{
			NotEnoughObj.SetActive(true);
		}
	}

	/// <summary>
	/// Buys the current category's card machine for 500 coins once. If the category's AtmCard flag
	/// is already 1, nothing happens, not even the not-enough popup. A category outside 1 to 5 also
	/// does nothing.
	/// </summary>
	public void creditCardClicked(){
		
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}
		int coinsVal = PlayerPrefs.GetInt("TotalCoins");
		if(StaticVariables.CatergorySelect==1){

			if(PlayerPrefs.GetInt("AtmCard1")==0){
				
				if(coinsVal>499){
					
					// Coins are deducted before the ownership flag is set, and both are written in
					// the same call, so a successful buy always leaves both changed.
					PlayerPrefs.SetInt("TotalCoins", coinsVal-500);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("AtmCard1",1);
					ATMIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==2){

			if(PlayerPrefs.GetInt("AtmCard2")==0){
				
				if(coinsVal>499){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-500);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("AtmCard2",1);
					ATMIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==3){

			if(PlayerPrefs.GetInt("AtmCard3")==0){
				
				if(coinsVal>499){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-500);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("AtmCard3",1);
					ATMIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==4){

			if(PlayerPrefs.GetInt("AtmCard4")==0){
				
				if(coinsVal>499){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-500);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("AtmCard4",1);
					ATMIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==5){

			if(PlayerPrefs.GetInt("AtmCard5")==0){
				
				if(coinsVal>499){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-500);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("AtmCard5",1);
					ATMIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Same one-time purchase pattern as creditCardClicked at 700 coins, using the BarCodeN flags;
	/// it also hides ScreenMonitor when the machine is bought.
	/// </summary>
	public void barCodeClicked(){
		
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}
		
		int coinsVal = PlayerPrefs.GetInt("TotalCoins");

		// Logs the category-1 flag whatever category is selected.
		print("Bar Code Click" + PlayerPrefs.GetInt("BarCode1"));
		if(StaticVariables.CatergorySelect==1){
			
			if(PlayerPrefs.GetInt("BarCode1")==0){
				if(coinsVal>699){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-700);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("BarCode1",1);
					ScreenMonitor.SetActive(false);
					BarCodeMachineIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==2){

			if(PlayerPrefs.GetInt("BarCode2")==0){
				if(coinsVal>699){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-700);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("BarCode2",1);
					ScreenMonitor.SetActive(false);
					BarCodeMachineIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==3){

			if(PlayerPrefs.GetInt("BarCode3")==0){
				if(coinsVal>699){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-700);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("BarCode3",1);
					ScreenMonitor.SetActive(false);
					BarCodeMachineIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==4){

			if(PlayerPrefs.GetInt("BarCode4")==0){
				if(coinsVal>699){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-700);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("BarCode4",1);
					ScreenMonitor.SetActive(false);
					BarCodeMachineIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==5){

			if(PlayerPrefs.GetInt("BarCode5")==0){
				if(coinsVal>699){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-700);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("BarCode5",1);
					ScreenMonitor.SetActive(false);
					BarCodeMachineIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Same one-time purchase pattern at 1000 coins (the check is &gt; 999), using the NFCN flags
	/// and showing NFCIcon.
	/// </summary>
	public void nfcClicked(){
		
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}
		
		int coinsVal = PlayerPrefs.GetInt("TotalCoins");
		if(StaticVariables.CatergorySelect==1){

			if(PlayerPrefs.GetInt("NFC1")==0){
				
				if(coinsVal>999){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-1000);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("NFC1",1);
					NFCIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==2){

			if(PlayerPrefs.GetInt("NFC2")==0){
				
				if(coinsVal>999){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-1000);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("NFC2",1);
					NFCIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==3){

			if(PlayerPrefs.GetInt("NFC3")==0){
				
				if(coinsVal>999){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-1000);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("NFC3",1);
					NFCIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==4){

			if(PlayerPrefs.GetInt("NFC4")==0){
				
				if(coinsVal>999){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-1000);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("NFC4",1);
					NFCIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
			
		}else if(StaticVariables.CatergorySelect==5){

			if(PlayerPrefs.GetInt("NFC5")==0){
				
				if(coinsVal>999){
					
					PlayerPrefs.SetInt("TotalCoins", coinsVal-1000);
					TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();

					PlayerPrefs.SetInt("NFC5",1);
					NFCIcon.SetActive(true);
				}else{
					NotEnoughObj.SetActive(true);
				}
			}
		}
	}

	void clickEventFunction(){

	}

	/// <summary>
	/// Chooses the unlock menu by level: level 3 needs 500 coins for the card menu, level 5 needs
	/// 700 for the barcode menu, and level 8 needs 1000 for the NFC menu. With enough coins it
	/// shows the menu's third child and swaps the coin-buy button for buy-now. Other levels, or too
	/// few coins, change nothing.
	/// </summary>
	void checkCoinsForUnlockItem(){
		if(StaticVariables.CurrentLevel==3){
			if(PlayerPrefs.GetInt("TotalCoins")>=500){
				// GetChild(2) assumes each menu has at least three children, in the order set up
				// in the scene.
				AtmMenu.transform.GetChild(2).transform.gameObject.SetActive(true);
				BuyNowBtn.SetActive(true);
				CoinsBuyBtn.SetActive(false);
				NotEnoughText.SetActive(false);
			}			
		}else if(StaticVariables.CurrentLevel==5){
			if(PlayerPrefs.GetInt("TotalCoins")>=700){
				BarCodeMenu.transform.GetChild(2).transform.gameObject.SetActive(true);
				BuyNowBtn.SetActive(true);
				CoinsBuyBtn.SetActive(false);
				NotEnoughText.SetActive(false);
			}
		}else if(StaticVariables.CurrentLevel==8){
			if(PlayerPrefs.GetInt("TotalCoins")>=1000){
				NFCMEnu.transform.GetChild(2).transform.gameObject.SetActive(true);
				BuyNowBtn.SetActive(true);
				CoinsBuyBtn.SetActive(false);
				NotEnoughText.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Callback for a completed store purchase. The SKU is matched against the same strings passed
	/// to PurchaseItem, and an unknown SKU is ignored. Each branch credits the balance, refreshes
	/// labels, re-checks the unlock menu only when the store was opened from the unlock popup, and
	/// then sends an analytics event.
	/// </summary>
	public void PurchaseSuccessful(string SKU){
		print("Successfull Inapp Purchase" +SKU);
		if(SKU=="com.syrinia.supermarket.cashier.cashregister.100coins"){

			// Adds to whatever balance is stored now, so coins spent between the request and this
			// callback are not overwritten.
			int currentCoins = PlayerPrefs.GetInt("TotalCoins");
			PlayerPrefs.SetInt("TotalCoins", currentCoins + 100);
			TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
			if(StaticVariables.StoreFromUnlockItemPopup){
				checkCoinsForUnlockItem();
			}

			FlurryAnalyticsCheck.StartFlurry("100coinsPurchased");
			print("CoinsPurchased100");
			
		}else if(SKU=="com.syrinia.supermarket.cashier.cashregister.500coins"){
			
			int currentCoins = PlayerPrefs.GetInt("TotalCoins");
			PlayerPrefs.SetInt("TotalCoins", currentCoins + 500);
			TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
			if(StaticVariables.StoreFromUnlockItemPopup){
				checkCoinsForUnlockItem();
			}

			FlurryAnalyticsCheck.StartFlurry("500coinsPurchased");
			
		}else if(SKU=="com.syrinia.supermarket.cashier.cashregister.1000coins"){
			
			int currentCoins = PlayerPrefs.GetInt("TotalCoins");
			PlayerPrefs.SetInt("TotalCoins", currentCoins + 1000);
			TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
			if(StaticVariables.StoreFromUnlockItemPopup){
				checkCoinsForUnlockItem();
			}

			FlurryAnalyticsCheck.StartFlurry("1000coinsPurchased");
			
		}else if(SKU=="com.syrinia.supermarket.cashier.cashregister.special"){
			
			// The special offer grants 500 coins plus 5 bags, 3 robots and 3 candies, all credited
			// to the category selected at the time the callback arrives.
			int currentCoins = PlayerPrefs.GetInt("TotalCoins");
			PlayerPrefs.SetInt("TotalCoins", currentCoins + 500);
			
			int currentBags = PlayerPrefs.GetInt("Bags"+ StaticVariables.CatergorySelect);
			PlayerPrefs.SetInt("Bags" + StaticVariables.CatergorySelect, currentBags + 5);
			
			int currentRobot = PlayerPrefs.GetInt("Robot"+ StaticVariables.CatergorySelect);
			PlayerPrefs.SetInt("Robot" + StaticVariables.CatergorySelect, currentRobot + 3);
	
			int currentCandy = PlayerPrefs.GetInt("Candy"+ StaticVariables.CatergorySelect);
			PlayerPrefs.SetInt("Candy" + StaticVariables.CatergorySelect, currentCandy + 3);

			TopBagsText.GetComponent<Text>().text = PlayerPrefs.GetInt("Bags" + StaticVariables.CatergorySelect).ToString();
			TopRobotsText.GetComponent<Text>().text = PlayerPrefs.GetInt("Robot" + StaticVariables.CatergorySelect).ToString();
			TopCandiesText.GetComponent<Text>().text = PlayerPrefs.GetInt("Candy" + StaticVariables.CatergorySelect).ToString();
			TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
			if(StaticVariables.StoreFromUnlockItemPopup){
				checkCoinsForUnlockItem();
			}

			FlurryAnalyticsCheck.StartFlurry("SpecialOfferPurchased");
			
		}
	}

	/// <summary>
	/// Opens the store popup on the power-ups tab; unlike powerUpsClicked, it leaves the machine
	/// tiles as they are.
	/// </summary>
	public void BagsButtonTop(){
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}
		
		bag.SetActive(true);
		robot.SetActive(true);
		candy.SetActive(true);
		
		coin1.SetActive(false);
		coin2.SetActive(false);
		coin3.SetActive(false);
		specialCoins.SetActive(false);

		FlurryAnalyticsCheck.StartFlurry("StoreNew");

		StartCoroutine("StorePopupAnimation", StorePopup);
	}

	/// <summary>
	/// Opens the store popup on the coin tab, using the same special-pack condition as
	/// coinsClicked.
	/// </summary>
	public void CoinsButton(){
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}

		bag.SetActive(false);
		robot.SetActive(false);
		candy.SetActive(false);

		coin1.SetActive(true);
		coin2.SetActive(true);
		coin3.SetActive(true);

		if(StaticVariables.CatergorySelect==1){
			
			if(PlayerPrefs.GetInt("Category1Done")==0 && StaticVariables.CurrentLevel==PlayerPrefs.GetInt("Category1Random")){
				specialCoins.SetActive(true);
				
			} 
			
		}else if(StaticVariables.CatergorySelect==2){
			
			if(PlayerPrefs.GetInt("Category2Done")==0 && StaticVariables.CurrentLevel==PlayerPrefs.GetInt("Category2Random")){
				
				specialCoins.SetActive(true);
			}
			
		}else if(StaticVariables.CatergorySelect==3){
			
			if(PlayerPrefs.GetInt("Category3Done")==0 && StaticVariables.CurrentLevel==PlayerPrefs.GetInt("Category3Random")){
				
				specialCoins.SetActive(true);
			}
			
		}else if(StaticVariables.CatergorySelect==4){
			
			if(PlayerPrefs.GetInt("Category4Done")==0 && StaticVariables.CurrentLevel==PlayerPrefs.GetInt("Category4Random")){
				
				specialCoins.SetActive(true);
			}
			
		}else if(StaticVariables.CatergorySelect==5){
			
			if(PlayerPrefs.GetInt("Category5Done")==0 && StaticVariables.CurrentLevel==PlayerPrefs.GetInt("Category5Random")){
				
				specialCoins.SetActive(true);
			}
		}

		FlurryAnalyticsCheck.StartFlurry("StoreNew");
		StartCoroutine("StorePopupAnimation", StorePopup);
	}

	/// <summary>
	/// Does the same as BagsButtonTop.
	/// </summary>
	public void StoreAnim(){
		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}
		
		bag.SetActive(true);
		robot.SetActive(true);
		candy.SetActive(true);
		
		coin1.SetActive(false);
		coin2.SetActive(false);
		coin3.SetActive(false);
		specialCoins.SetActive(false);
		
		FlurryAnalyticsCheck.StartFlurry("StoreNew");
		StartCoroutine("StorePopupAnimation", StorePopup);
	}

	/// <summary>
	/// Slides the popup in two steps: after 0.4 s, it moves from where it is to y = 20 over 0.3 s,
	/// and then settles to the origin over 0.1 s.
	/// </summary>
	IEnumerator StorePopupAnimation(GameObject image)  
	{
		
		yield return new WaitForSeconds(0.4f);
		
		TransBG.SetActive (true);
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0,20,0);
		image.GetComponent<TweenPosition>().duration = 0.3f;
		image.GetComponent<TweenPosition>().enabled = true;
		
		yield return new WaitForSeconds (0.3f);
		
		// Destroy is deferred to the end of the frame, so the 0.02 s wait lets the first tween go
		// before a second is added; otherwise GetComponent could return the old one.
		Destroy(image.GetComponent<TweenPosition>());

		yield return new WaitForSeconds (0.02f);

		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0,0,0);
		image.GetComponent<TweenPosition>().duration = 0.1f;
		image.GetComponent<TweenPosition>().enabled = true;
	
		yield return new WaitForSeconds (0.1f);
		
		Destroy(image.GetComponent<TweenPosition>());

		// Freezes scaled time only after the popup has settled, because the waits above would not
		// elapse while timeScale is 0.
		Time.timeScale = 0;
	}

	/// <summary>
	/// Outside the target-screen flow, the special popup snaps to the origin at once; from the
	/// target screen, it slides in after 0.4 s. Both paths hide the store and the level target.
	/// </summary>
	public void specialButtonClicked(){
		if(!StaticVariables.StoreFromTarget){
			SpecialPopup.transform.localPosition = new Vector3(0,0,0);
			StorePopup.SetActive(false);
			LevelTarget.SetActive(false);
		}else{
			StorePopup.SetActive(false);
			LevelTarget.SetActive(false);
			StartCoroutine("SpecialOfferPopupAnimation", SpecialPopup.gameObject);
		}

	}

	/// <summary>
	/// Runs the same two-step slide-in as StorePopupAnimation, but leaves Time.timeScale as it is.
	/// </summary>
	IEnumerator SpecialOfferPopupAnimation(GameObject image)  
	{
		
		yield return new WaitForSeconds(0.4f);
		
		TransBG.SetActive (true);
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0,20,0);
		image.GetComponent<TweenPosition>().duration = 0.3f;
		image.GetComponent<TweenPosition>().enabled = true;
		
		yield return new WaitForSeconds (0.3f);
		
		Destroy(image.GetComponent<TweenPosition>());
		
		yield return new WaitForSeconds (0.02f);
		
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0,0,0);
		image.GetComponent<TweenPosition>().duration = 0.1f;
		image.GetComponent<TweenPosition>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		
		Destroy(image.GetComponent<TweenPosition>());

	}

	/// <summary>
	/// Clears the PauseGamePlay flag and then returns to the store. Outside the target flow, the
	/// special popup jumps off-screen to y = −800 and the store reappears at once; otherwise the
	/// popup slides out and the store is shown when the slide ends.
	/// </summary>
	public void CloseButtonSpecial(RectTransform image){

		if(PlayerPrefs.GetInt("Sound")==0){
			TapSound.GetComponent<AudioSource>().Play();
		}

		StaticVariables.PauseGamePlay = false;

		if(!StaticVariables.StoreFromTarget){
			SpecialPopup.transform.localPosition = new Vector3(0,-800,0);
			StorePopup.SetActive(true);

		}else{
			StartCoroutine("PopupReverseSpecialOffer", SpecialPopup.gameObject);
			// The store is placed at the origin now but is made active only at the end of
			// PopupReverseSpecialOffer.
			StorePopup.transform.localPosition = new Vector3(0,0,0);
			
		}


	}

	/// <summary>
	/// Nudges the popup up to y = 20 over 0.1 s, then slides it down to y = −800 over 0.4 s, using
	/// the same remove-and-wait step between tweens as the slide-in.
	/// </summary>
	IEnumerator PopupReverseSpecialOffer(GameObject image)  
	{
		
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0,20,0);
		image.GetComponent<TweenPosition>().duration = 0.1f;
		image.GetComponent<TweenPosition>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		
		Destroy(image.GetComponent<TweenPosition>());
		
		yield return new WaitForSeconds (0.02f);
		
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0,-800,0);
		image.GetComponent<TweenPosition>().duration = 0.4f;

		image.GetComponent<TweenPosition>().enabled = true;
		
		yield return new WaitForSeconds (0.4f);
		
		Destroy(image.GetComponent<TweenPosition>());

		
		StorePopup.SetActive(true);
		// Rechecks StoreFromTarget after the slide, so a change made during the 0.5 s animation
		// decides whether the level target returns.
		if(StaticVariables.StoreFromTarget){
			LevelTarget.SetActive(true);
		}
		
	}
}
