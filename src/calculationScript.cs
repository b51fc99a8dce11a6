using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ChartboostSDK;
using UnityEngine.Advertisements;

/// <summary>
/// Most coroutines and repeated methods here are started or cancelled by string name
/// (StartCoroutine, InvokeRepeating, CancelInvoke), so renaming one of them also means changing
/// every string that names it.
/// </summary>
public class calculationScript : MonoBehaviour {
    /// <summary>
    /// Calculator is the keypad panel that is opened for each item in keypad mode; TextObj shows
    /// the value being typed on it, which is TotalCount.
    /// </summary>
    public GameObject Calculator, ScreenMonitor,BarCodeMachine,TextObj;
    /// <summary>
    /// ReturnTextObj shows the change due that TotalButton writes; NewCustomerCome sets it and
    /// ReturnCalText back to hidden before the next customer.
    /// </summary>
    public GameObject ReturnCalText,ReturnTextObj;
    /// <summary>
    /// BillTextShow and BillTextScreen both show LastCount after each accepted price. While
    /// WrongAmountText is active, PlusButton ignores presses, and only ClearButton hides it again.
    /// </summary>
    public GameObject BillTextShow, BillTextScreen, WrongAmountText;
	/// <summary>
	/// Item prefabs indexed by category minus one: index 0 for category 1 up to index 4 for
	/// category 5.
	/// </summary>
	public GameObject[] PurchaseItem;	    
    /// <summary>
    /// Customer prefabs indexed by RandomCustomer minus one; RandomCustomer comes from NewCustomer
    /// as 1 to 4, so at least four entries are read.
    /// </summary>
    public GameObject[] NextCustomer;
    /// <summary>
    /// The eleven keypad keys, which are locked and unlocked together by ResetButtonTouch,
    /// PlusButton, IsCheckInputAndSetHint and OkButton.
    /// </summary>
    public GameObject Button0, Button1, Button2, Button3, Button4, Button5, Button6, Button7, Button8, Button9, ButtonDot;
	/// <summary>
	/// Label for the saved TotalCoins value; it is refreshed after every change to that key.
	/// </summary>
	public GameObject TotalCoins;
	/// <summary>
	/// Labels for the current level number and its customer target, filled in Start.
	/// </summary>
	public GameObject LevelNo,CustomerTarget;
	bool Customer1Purchased, Customer2Purchased, Customer3Purchased;
	/// <summary>
	/// First-step popup, shown with the keypad once an item has arrived and hidden when its price
	/// is accepted by PlusButton.
	/// </summary>
	public GameObject popup1;
	/// <summary>
	/// Change labels used in barcode mode; NewCustomerCome hides them before the next customer.
	/// </summary>
	public GameObject ReturnBarCodeText,ReturnBarText;
	/// <summary>
	/// Sound played for each wrong keypad character in IsCheckInputAndSetHint.
	/// </summary>
	public GameObject WrongPress;
    /// <summary>
    /// Set when a Chartboost rewarded video is shown and cleared by the first completion callback,
    /// so each show grants the 15 coins once.
    /// </summary>
    bool CallBackBool;
    /// <summary>
    /// TransBG darkens the screen behind panels. GOBJ receives the "StoreAnim" message whenever a
    /// candy or robot is needed and none is left.
    /// </summary>
    public GameObject LevelTarget,TransBG,TapSound,GOBJ;
    /// <summary>
    /// Counters for the category's robot and candy stock and for the number of customers served.
    /// </summary>
    public GameObject RobotTopText, CandyTopText,NoOfCustomersDoneText;
    /// <summary>
    /// The customer currently at the counter. Child 1 is the patience bar Image whose fillAmount is
    /// drained and graded; child 2 is revealed and animated when the customer leaves.
    /// </summary>
    GameObject NextNEwCustomer;
    /// <summary>
    /// Value typed on either keypad, built digit by digit in button1Clicked or AtmbuttonClicked.
    /// Both keypads share it, and it is reset to 0 after each accepted or rejected entry.
    /// </summary>
    float TotalCount;
    /// <summary>
    /// Panels brought in by CompletePopupAnimation and FailPopupAnimation.
    /// </summary>
    public GameObject LevelComplete, LevelFail;
    /// <summary>
    /// CustomerCollection holds the notes handed over in the cash step until NewCustomerCome moves
    /// them back into the wallet groups.
    /// </summary>
    public GameObject CashSlip, CashSlip2, CustomerCollection, CoinsParticle, BagsTopText, BagsTargetText, CompleteParticle;
    /// <summary>
    /// Coins granted for the customer being served. NewCustomerCome sets it from the patience bar
    /// and clears it right after adding it to TotalCoins.
    /// </summary>
    int CoinsEarnedCustomer;
    public GameObject CoinsGotText, StarsSound;
    public GameObject wallet;
    public GameObject popup2, popup3, popup4, popup5, popup6;
    public GameObject AtmScannerIcon, NFCIcon;
    public GameObject creditCard, creditCard2, nfcMobile;
    /// <summary>
    /// Popups indexed 0 to 9 for note values 5, 10 … 50, that is value / 5 − 1; AmountpopShow shows
    /// one and NewCustomerCome hides it.
    /// </summary>
    public GameObject[] AmountPopup;
    /// <summary>
    /// Note groups in the wallet, indexed like AmountPopup by value / 5 − 1; NewCustomerCome moves
    /// paid notes back into the group they came from.
    /// </summary>
    public GameObject[] walletHaveDollars;
    /// <summary>
    /// AtmTextOBj shows the card keypad entry; ItemPriceText and TotalPriceText are barcode-mode
    /// displays that are zeroed between customers.
    /// </summary>
    public GameObject AtmTextOBj, AtmCalculator, TotalPriceText, ItemPriceText;
    /// <summary>
    /// Note value the customer pays with, a multiple of 5 from 5 to 50 chosen in CustomerTap. Its
    /// digits are also the target string for the cash keypad check.
    /// </summary>
    float CustomerHave = 5;
    /// <summary>
    /// Sets up the HUD from the saved coins and the current level, then shows the monitor used with
    /// the keypad when the category's BarCodeN key is 0, or the barcode machine for any other
    /// value.
    /// </summary>
    void Start () 
    {
        // Plays the fade object's tween on scene entry; BackButton and LevelSelectionButton call
        // the same method when leaving.
        FAdeObj.GetComponent<EasyTween>().OpenCloseObjectAnimation();
        TotalCoins.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
        LevelNo.GetComponent<Text>().text =StaticVariables.CurrentLevel.ToString();
		// CurrentLevel is 1-based, so level 1 reads index 0 of the per-level customer target
		// table.
		CustomerTarget.GetComponent<Text>().text = StaticVariables.TotalCusomtersInLevel[StaticVariables.CurrentLevel - 1].ToString();
		// Category values outside 1 to 5 match no branch and leave both machines inactive.
		if (StaticVariables.CatergorySelect == 1) {
			if (PlayerPrefs.GetInt ("BarCode1") == 0) {
				ScreenMonitor.SetActive (true);
			} else {
				BarCodeMachine.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 2) {
			if (PlayerPrefs.GetInt ("BarCode2") == 0) {
				ScreenMonitor.SetActive (true);
			} else {
				BarCodeMachine.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 3) {
			if (PlayerPrefs.GetInt ("BarCode3") == 0) {
				ScreenMonitor.SetActive (true);
			} else {
				BarCodeMachine.SetActive (true);
			}
        }
        else if (StaticVariables.CatergorySelect == 4)
        {
            if (PlayerPrefs.GetInt("BarCode4") == 0)
            {
                ScreenMonitor.SetActive(true);
            }
            else
            {
                BarCodeMachine.SetActive(true);
            }
        }
        else if (StaticVariables.CatergorySelect == 5)
        {
            if (PlayerPrefs.GetInt("BarCode5") == 0)
            {
                ScreenMonitor.SetActive(true);
            }
            else
            {
                BarCodeMachine.SetActive(true); 
            }
        }
    }
	/// <summary>
	/// Offers a rewarded video. Chartboost is tried first, and the Unity Ads placement
	/// "rewardedVideo" is used when Chartboost has none ready; when neither is ready, the tap does
	/// nothing beyond the log line.
	/// </summary>
	public void FreeRewardedCoinsClick(){
        if (Chartboost.hasRewardedVideo(CBLocation.Default))
        {
            Chartboost.showRewardedVideo(CBLocation.Default);
            // The handler is subscribed after the show call; CallBackBool, set next, is what lets
            // a completion event pay out.
            Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
            CallBackBool = true;
        }
        else
        {
            Debug.Log("Rewarded Video is not ready");
            // Defines an instance of a Show Option.
            ShowOptions options = new ShowOptions();
            // Pass in a delegate (or alternatively an anonymous method) to the resultCallback field of your Show Option instance.
            options.resultCallback = HandleShowResult;
            // When the placement is not ready, no video is shown and no coins are added.
            if (Advertisement.IsReady("rewardedVideo"))
            {
                Advertisement.Show("rewardedVideo", options);
            }
        }
        

        
    }
    /// <summary>
    /// Chartboost completion handler. The reward value passed in is not used; a fixed 15 coins is
    /// added, so 100 saved coins become 115.
    /// </summary>
    void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        if (CallBackBool)
        {
            // Cleared before paying out, so a second completion event for the same show grants
            // nothing.
            CallBackBool = false;
            int Coins = PlayerPrefs.GetInt("TotalCoins");
            PlayerPrefs.SetInt("TotalCoins", Coins + 15);
            TotalCoins.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString(); print("Completed video with reward:  15 Coins");
        }
       
    }
    /// <summary>
    /// Unity Ads result handler: only Finished adds the 15 coins, while Skipped and Failed just
    /// log.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Video completed. User rewarded credits.");
                int Coins = PlayerPrefs.GetInt("TotalCoins");
                PlayerPrefs.SetInt("TotalCoins", Coins + 15);
                TotalCoins.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString(); 
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                break;
            case ShowResult.Failed:
                Debug.LogError("Video failed to show.");
                break;
        }
    }
    /// <summary>
    /// Leaves the level-target screen and starts the first customer. In barcode mode (BarCodeN
    /// equal to 1 for the current category) it also moves the cash box, the "ReturnRupees" object
    /// and popup4 to fixed positions anchored at their parents' centre.
    /// </summary>
    public void StartButton(){
		// A Sound value of 0 means sound is on; the same check comes before every tap sound in the
		// class.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource> ().Play ();
		}
        // Clearing PauseGamePlay lets CustomerDuration drain the patience bar once its tick is
        // started.
        StaticVariables.PauseGamePlay = false;
        // StoreFromTarget is cleared because the target screen is closing.
        StaticVariables.StoreFromTarget = false;
        TransBG.SetActive(false);
        LevelTarget.SetActive(false);
        // Started by name; the coroutine waits about six seconds before the patience tick begins.
        StartCoroutine("FirstCustomerIn");
		// Shows the current TotalCount, which is 0 in a freshly loaded scene.
		TextObj.GetComponent<UnityEngine.UI.Text>().text =  TotalCount.ToString();
		print ("Current Level" + StaticVariables.CurrentLevel + "Catergory Type:"+StaticVariables.CatergorySelect );
	
		// The five category blocks below are the same apart from the BarCodeN key they read.
		if (StaticVariables.CatergorySelect == 1) {
			if (PlayerPrefs.GetInt ("BarCode1") == 1) {
				print ("CashBox PositionChange");
				RectTransform CashBoxPositionChange = CashBox.GetComponent<RectTransform> ();
				// Anchors are pinned to the parent's centre, so the fixed localPosition below is
				// measured from that centre at any screen size.
				CashBoxPositionChange.anchorMin = new Vector2 (0.5f, 0.5f);
				CashBoxPositionChange.anchorMax = new Vector2 (0.5f, 0.5f);
				CashBox.transform.localPosition = new Vector2 (-293, -204);

				// GameObject.Find returns only active objects, so "ReturnRupees" must be active
				// when this runs or the GetComponent call fails on null.
				RectTransform ReturnRupeesPositionChange = GameObject.Find ("ReturnRupees").GetComponent<RectTransform> ();
				ReturnRupeesPositionChange.anchorMin = new Vector2 (0.5f, 0.5f);
				ReturnRupeesPositionChange.anchorMax = new Vector2 (0.5f, 0.5f);
				GameObject.Find ("ReturnRupees").transform.localPosition = new Vector2 (-245, -225);

				RectTransform popup4PositionChange = popup4.GetComponent<RectTransform> ();
				popup4PositionChange.anchorMin = new Vector2 (0.5f, 0.5f);
				popup4PositionChange.anchorMax = new Vector2 (0.5f, 0.5f);
				popup4.transform.localPosition = new Vector2 (-285, 200);
			}
		}
		else if (StaticVariables.CatergorySelect == 2) {
			if (PlayerPrefs.GetInt ("BarCode2") == 1) {
				print ("CashBox PositionChange");
				RectTransform CashBoxPositionChange = CashBox.GetComponent<RectTransform> ();
				CashBoxPositionChange.anchorMin = new Vector2 (0.5f, 0.5f);
				CashBoxPositionChange.anchorMax = new Vector2 (0.5f, 0.5f);
				CashBox.transform.localPosition = new Vector2 (-293, -204);

				RectTransform ReturnRupeesPositionChange = GameObject.Find ("ReturnRupees").GetComponent<RectTransform> ();
				ReturnRupeesPositionChange.anchorMin = new Vector2 (0.5f, 0.5f);
				ReturnRupeesPositionChange.anchorMax = new Vector2 (0.5f, 0.5f);
				GameObject.Find ("ReturnRupees").transform.localPosition = new Vector2 (-245, -225);

				RectTransform popup4PositionChange = popup4.GetComponent<RectTransform> ();
				popup4PositionChange.anchorMin = new Vector2 (0.5f, 0.5f);
				popup4PositionChange.anchorMax = new Vector2 (0.5f, 0.5f);
				popup4.transform.localPosition = new Vector2 (-285, 200);
			}
		} 
		else if (StaticVariables.CatergorySelect == 3) {
			if (PlayerPrefs.GetInt ("BarCode3") == 1) {
				print ("CashBox PositionChange");
				RectTransform CashBoxPositionChange = CashBox.GetComponent<RectTransform> ();
				CashBoxPositionChange.anchorMin = new Vector2 (0.5f, 0.5f);
				CashBoxPositionChange.anchorMax = new Vector2 (0.5f, 0.5f);
				CashBox.transform.localPosition = new Vector2 (-293, -204);

				RectTransform ReturnRupeesPositionChange = GameObject.Find ("ReturnRupees").GetComponent<RectTransform> ();
				ReturnRupeesPositionChange.anchorMin = new Vector2 (0.5f, 0.5f);
				ReturnRupeesPositionChange.anchorMax = new Vector2 (0.5f, 0.5f);
				GameObject.Find ("ReturnRupees").transform.localPosition = new Vector2 (-245, -225);

				RectTransform popup4PositionChange = popup4.GetComponent<RectTransform> ();
				popup4PositionChange.anchorMin = new Vector2 (0.5f, 0.5f);
				popup4PositionChange.anchorMax = new Vector2 (0.5f, 0.5f);
				popup4.transform.localPosition = new Vector2 (-285, 200);
			}
        }
        else if (StaticVariables.CatergorySelect == 4)
        {
            if (PlayerPrefs.GetInt("BarCode4") == 1)
            {
                print("CashBox PositionChange");
                RectTransform CashBoxPositionChange = CashBox.GetComponent<RectTransform>();
                CashBoxPositionChange.anchorMin = new Vector2(0.5f, 0.5f);
                CashBoxPositionChange.anchorMax = new Vector2(0.5f, 0.5f);
                CashBox.transform.localPosition = new Vector2(-293, -204);

                RectTransform ReturnRupeesPositionChange = GameObject.Find("ReturnRupees").GetComponent<RectTransform>();
                ReturnRupeesPositionChange.anchorMin = new Vector2(0.5f, 0.5f);
                ReturnRupeesPositionChange.anchorMax = new Vector2(0.5f, 0.5f);
                GameObject.Find("ReturnRupees").transform.localPosition = new Vector2(-245, -225);

                RectTransform popup4PositionChange = popup4.GetComponent<RectTransform>();
                popup4PositionChange.anchorMin = new Vector2(0.5f, 0.5f);
                popup4PositionChange.anchorMax = new Vector2(0.5f, 0.5f);
                popup4.transform.localPosition = new Vector2(-285, 200);
            }
        }
        else if (StaticVariables.CatergorySelect == 5)
        {
            if (PlayerPrefs.GetInt("BarCode5") == 1)
            {
                print("CashBox PositionChange");
                RectTransform CashBoxPositionChange = CashBox.GetComponent<RectTransform>();
                CashBoxPositionChange.anchorMin = new Vector2(0.5f, 0.5f);
                CashBoxPositionChange.anchorMax = new Vector2(0.5f, 0.5f);
                CashBox.transform.localPosition = new Vector2(-293, -204);

                RectTransform ReturnRupeesPositionChange = GameObject.Find("ReturnRupees").GetComponent<RectTransform>();
                ReturnRupeesPositionChange.anchorMin = new Vector2(0.5f, 0.5f);
                ReturnRupeesPositionChange.anchorMax = new Vector2(0.5f, 0.5f);
                GameObject.Find("ReturnRupees").transform.localPosition = new Vector2(-245, -225);

                RectTransform popup4PositionChange = popup4.GetComponent<RectTransform>();
                popup4PositionChange.anchorMin = new Vector2(0.5f, 0.5f);
                popup4PositionChange.anchorMax = new Vector2(0.5f, 0.5f);
                popup4.transform.localPosition = new Vector2(-285, 200);
            }
        }
    }
    /// <summary>
    /// Spends one CandyN (N is the category) to refill the current customer's patience bar to full
    /// and colour it green. The button is locked for 5 s through buttonEnable; with no candy left,
    /// GOBJ is sent "StoreAnim" instead.
    /// </summary>
    public void CandyButtonTop(GameObject obj){
		
		obj.GetComponent<Button>().interactable = false;
		// Re-enabled after 5 s of scaled time; while the fail panel holds timeScale at 0, the
		// button stays locked.
		StartCoroutine ("buttonEnable", obj.gameObject);
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource> ().Play ();
		}
		if (PlayerPrefs.GetInt ("Candy"+StaticVariables.CatergorySelect) > 0) {
            // With no customer at the counter, the candy is kept and nothing changes.
            if (NextNEwCustomer)
            {
                PlayerPrefs.SetInt("Candy" + StaticVariables.CatergorySelect, PlayerPrefs.GetInt("Candy" + StaticVariables.CatergorySelect) - 1);
                // Full refill: a bar at 0.3 goes back to 1, which also moves the coin reward in
                // NewCustomerCome up to the top tier.
                NextNEwCustomer.transform.GetChild(1).GetComponent<Image>().fillAmount = 1;
                NextNEwCustomer.transform.GetChild(1).GetComponent<Image>().color = Color.green;
                CandyTopText.GetComponent<Text>().text = PlayerPrefs.GetInt("Candy" + StaticVariables.CatergorySelect).ToString();
            }
		} else {
			GOBJ.SendMessage("StoreAnim");
		}
       
    }
   
    /// <summary>
    /// Spends one RobotN to finish the current customer at once. It stops the patience tick, starts
    /// NewCustomerCome, closes every popup and hint of the payment steps and counts the customer as
    /// served. With no robots left, GOBJ is sent "StoreAnim".
    /// </summary>
    public void RobotButtonTop(GameObject obj){
    	
        obj.GetComponent<Button>().interactable = false;
        StartCoroutine("buttonEnable", obj.gameObject);

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            TapSound.GetComponent<AudioSource>().Play();
        }
        if (PlayerPrefs.GetInt("Robot" + StaticVariables.CatergorySelect) > 0)
        {
            if (NextNEwCustomer)
            {
                PlayerPrefs.SetInt("Robot" + StaticVariables.CatergorySelect, PlayerPrefs.GetInt("Robot" + StaticVariables.CatergorySelect) - 1);
                RobotTopText.GetComponent<Text>().text = PlayerPrefs.GetInt("Robot" + StaticVariables.CatergorySelect).ToString();
                // Stops the drain right away; NewCustomerCome cancels it again after its 0.2 s
                // wait.
                CancelInvoke("CustomerDuration");
                // The coin reward in NewCustomerCome is still graded from the bar as it stands
                // when the robot is used.
                StartCoroutine("NewCustomerCome");
                // Every popup and hint that a partly finished checkout may have opened is closed,
                // whatever step the player was on.
                popup1.SetActive(false);				
				popup2.SetActive(false);
				popup3.SetActive(false);
				popup4.SetActive(false);
				popup5.SetActive(false);
				popup6.SetActive(false);
				HintObj.SetActive(false);
				ShopperHint.SetActive (false);
				BarCodeHint.SetActive (false);
				CashCollectHint2.SetActive (false);
				CashReturnHint2.SetActive (false);
				creditCardHint.SetActive (false);
				nfcMobileHint.SetActive (false);
				CreditCardReturnHint.SetActive (false);
				creditSlipHint.SetActive (false);
				CashCollectHint.SetActive (false);
				CashReturnHint.SetActive (false);
				cashSlipHint.SetActive (false);
				cashSlipHint2.SetActive (false);
				CustomerPoint.SetActive (false);
				AtmCalculator.SetActive (false);
				Calculator.SetActive (false);
				// The counter is raised here because NewCustomerCome compares it with the level
				// target to decide on completion; bagging the last item has already raised it.
				if (StaticVariables.CustomerItemsPurchased < StaticVariables.restrictNoOfOrdersForCustomer) StaticVariables.CustomerDonePurchasing++;
				NoOfCustomersDoneText.GetComponent<Text> ().text = StaticVariables.CustomerDonePurchasing.ToString ();
            }
        }
        else{
            GOBJ.SendMessage("StoreAnim");
        }
      
    	
    }
    /// <summary>
    /// Waits 5 s of scaled time, then makes the given button clickable again.
    /// </summary>
    IEnumerator buttonEnable(GameObject obj){
		yield return new WaitForSeconds(5);
		obj.GetComponent<Button>().interactable = true;
	}
    /// <summary>
    /// Brings in the level's first customer and item, then opens the ringing-up step. The waits add
    /// up to 0.3 + 2 + 3 + 0.5 + 0.3 = 6.1 s in keypad mode and 0.3 + 2 + 3 + 1 = 6.3 s in barcode
    /// mode before the patience tick starts, so the bar does not drain during the entrance.
    /// </summary>
    IEnumerator FirstCustomerIn(){
        yield return new WaitForSeconds(0.3f);
        // NewCustomer returns 1 to 4 and never repeats the previous RandomCustomer; the 1-based
        // value becomes an index below.
        StaticVariables.RandomCustomer =  NewCustomer();
		
        // Parented under "CustomersList"; NewCustomerCome later slides that list's first child off
        // screen, which is this customer while it is the only child.
        NextNEwCustomer = Instantiate(NextCustomer[StaticVariables.RandomCustomer - 1]);
        NextNEwCustomer.transform.SetParent(GameObject.Find("CustomersList").transform, true);
        NextNEwCustomer.transform.localScale = new Vector3(1, 1, 1);
        NextNEwCustomer.transform.localPosition = new Vector3(-850, -110, 0);
        // The lambda reads the NextNEwCustomer field when clicked, so it passes whichever customer
        // the field holds at that moment.
        NextNEwCustomer.GetComponent<Button>().onClick.AddListener(() => { CustomerTap(NextNEwCustomer.gameObject); });
        // The payment type is decided as the customer arrives, before any item exists.
        SetPaymentTypeSelection();
        yield return new WaitForSeconds(2f);

        // Random.Range with ints excludes the upper bound, hence the + 1: a table value of 3 gives
        // 1, 2 or 3 orders.
        StaticVariables.restrictNoOfOrdersForCustomer = Random.Range(1, StaticVariables.TotalOrdersByCusomterInLevel[StaticVariables.CurrentLevel - 1] + 1);
		print ("Restrict Order by Customers from " + StaticVariables.TotalOrdersByCusomterInLevel[StaticVariables.CurrentLevel - 1]+ "   Random " + StaticVariables.restrictNoOfOrdersForCustomer);

        // Releases the belt for the item's entrance; it is paused again once the item has arrived.
        StaticVariables.PauseBelt = false;
		if (StaticVariables.CatergorySelect == 1) {
			// Category 1 items come from two groups: Random.Range(1, 3) picks group 1 or 2, and
			// Random.Range(1, 9) picks item 1 to 8, which indexes the group's price table at
			// RandomItem − 1.
			StaticVariables.RandomGroupItem = Random.Range (1, 3);
			StaticVariables.RandomItem = Random.Range (1, 9);
			GameObject NextItem = Instantiate (PurchaseItem [0]);
			// The sprite path is built from the numbers: group 2 and item 5 load
			// "Gameplay/Vegetable_shopper/2/5" from Resources.
			NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> (("Gameplay/Vegetable_shopper/" + StaticVariables.RandomGroupItem)+"/"+StaticVariables.RandomItem);
			// Parented under "Items"; NewCustomerCome destroys the first child there when the bag
			// is empty.
			NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
			NextItem.transform.localScale = new Vector3 (1, 1, 1);
			NextItem.transform.localPosition = new Vector3 (-700, -130, 0);
			// After 3 s the item's tag is cleared. The check uses Unity's overloaded bool, which
			// is false once the object has been destroyed during the wait.
			yield return new WaitForSeconds (3f);
			if (NextItem) {
				NextItem.tag = "Untagged";
			}
		} 
		else if (StaticVariables.CatergorySelect == 2) {
			// Categories 2 to 5 each use one list of 16 items; NewRandomItem2 returns 1 to 16 and
			// avoids the previous RandomItem.
			StaticVariables.RandomItem = NewRandomItem2 ();
            print("RandomItem::" + StaticVariables.RandomItem);
            GameObject NextItem = Instantiate (PurchaseItem [1]);
			NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> (("Gameplay/Vegetable_shopper/Food-Item/" + StaticVariables.RandomItem));
			NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
			NextItem.transform.localScale = new Vector3 (1, 1, 1);
			NextItem.transform.localPosition = new Vector3 (-700, -130, 0);
			yield return new WaitForSeconds (3f);
			if (NextItem) {
				NextItem.tag = "Untagged";
			}
		} 
		else if (StaticVariables.CatergorySelect == 3) {
			StaticVariables.RandomItem = NewRandomItem2 ();
			GameObject NextItem = Instantiate (PurchaseItem [2]);
			NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> (("Gameplay/Vegetable_shopper/GroceryItems/" + StaticVariables.RandomItem));
			NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
			NextItem.transform.localScale = new Vector3 (1, 1, 1);
			NextItem.transform.localPosition = new Vector3 (-700, -130, 0);
			yield return new WaitForSeconds (3f);
			if (NextItem) {
				NextItem.tag = "Untagged";
			}
        }
        else if (StaticVariables.CatergorySelect == 4)
        {
            StaticVariables.RandomItem = NewRandomItem2();
            GameObject NextItem = Instantiate(PurchaseItem[3]);
            NextItem.GetComponent<Image>().sprite = Resources.Load<Sprite>(("Gameplay/Vegetable_shopper/Candies/" + StaticVariables.RandomItem));
            NextItem.transform.SetParent(GameObject.Find("Items").transform, true);
            NextItem.transform.localScale = new Vector3(1, 1, 1);
            NextItem.transform.localPosition = new Vector3(-700, -130, 0);
            yield return new WaitForSeconds(3f);
            if (NextItem)
            {
                NextItem.tag = "Untagged";
            }
        }
        else if (StaticVariables.CatergorySelect == 5)
        {
            StaticVariables.RandomItem = NewRandomItem2();
            GameObject NextItem = Instantiate(PurchaseItem[4]);
            NextItem.GetComponent<Image>().sprite = Resources.Load<Sprite>(("Gameplay/Vegetable_shopper/Electronics/" + StaticVariables.RandomItem));
            NextItem.transform.SetParent(GameObject.Find("Items").transform, true);
            NextItem.transform.localScale = new Vector3(1, 1, 1);
            NextItem.transform.localPosition = new Vector3(-700, -130, 0);
            yield return new WaitForSeconds(3f);
            if (NextItem)
            {
                NextItem.tag = "Untagged";
            }
        }
        // BarCodeN 0 opens the typing keypad with its hint; BarCodeN 1 only pauses the belt and
        // shows the barcode hint. Any other value takes neither branch.
        if (StaticVariables.CatergorySelect == 1) {
			if (PlayerPrefs.GetInt ("BarCode1") == 0) {
				// Unlocks the keys that PlusButton locked for the previous item and places the
				// hint on the first price character.
				ResetButtonTouch ();
				yield return new WaitForSeconds (0.5f);
				StaticVariables.PauseBelt = true;
				// The keypad opens only after the belt has stopped, and popup1 follows 0.3 s
				// later.
				Calculator.SetActive (true);
				yield return new WaitForSeconds (0.3f);
				popup1.SetActive (true);
			} else if (PlayerPrefs.GetInt ("BarCode1") == 1) {
				StaticVariables.PauseBelt = true;
				yield return new WaitForSeconds (1f);
				// Barcode mode waits 1 s after the belt stops, then shows the scanning hint.
				BarCodeHint.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 2) {
			if (PlayerPrefs.GetInt ("BarCode2") == 0) {
				ResetButtonTouch ();
				yield return new WaitForSeconds (0.5f);
				StaticVariables.PauseBelt = true;
				Calculator.SetActive (true);
				yield return new WaitForSeconds (0.3f);
				popup1.SetActive (true);
			} else if (PlayerPrefs.GetInt ("BarCode2") == 1) {
				StaticVariables.PauseBelt = true;
				yield return new WaitForSeconds (1f);
				BarCodeHint.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 3) {
			if (PlayerPrefs.GetInt ("BarCode3") == 0) {
				ResetButtonTouch ();
				yield return new WaitForSeconds (0.5f);
				StaticVariables.PauseBelt = true;
				Calculator.SetActive (true);
				yield return new WaitForSeconds (0.3f);
				popup1.SetActive (true);
			} else if (PlayerPrefs.GetInt ("BarCode3") == 1) {
				StaticVariables.PauseBelt = true;
				yield return new WaitForSeconds (1f);
				BarCodeHint.SetActive (true);
			}
        }
        else if (StaticVariables.CatergorySelect == 4)
        {
            if (PlayerPrefs.GetInt("BarCode4") == 0)
            {
                ResetButtonTouch();
                yield return new WaitForSeconds(0.5f);
                StaticVariables.PauseBelt = true;
                Calculator.SetActive(true);
                yield return new WaitForSeconds(0.3f);
                popup1.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("BarCode4") == 1)
            {
                StaticVariables.PauseBelt = true;
                yield return new WaitForSeconds(1f);
                BarCodeHint.SetActive(true);
            }
        }
        else if (StaticVariables.CatergorySelect == 5)
        {
            if (PlayerPrefs.GetInt("BarCode5") == 0)
            {
                ResetButtonTouch();
                yield return new WaitForSeconds(0.5f);
                StaticVariables.PauseBelt = true;
                Calculator.SetActive(true);
                yield return new WaitForSeconds(0.3f);
                popup1.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("BarCode5") == 1)
            {
                StaticVariables.PauseBelt = true;
                yield return new WaitForSeconds(1f);
                BarCodeHint.SetActive(true);
            }
        }
        // Patience now drains once a second, starting 0.1 s from now.
        InvokeRepeating("CustomerDuration", 0.1f, 1);
    }
    /// <summary>
    /// Picks the payment type for the arriving customer: 1 (cash) on levels 1–2, 1 or 2 on levels
    /// 3–7, and 1 to 3 on levels 8–10; a level outside 1–10 keeps the previous value. A type 2 or 3
    /// falls back to 1 when the category's AtmCardN or NFCN key is 0. For example, level 9,
    /// category 3, a roll of 3 and NFC3 = 0 give 1.
    /// </summary>
    public void SetPaymentTypeSelection(){
		if (StaticVariables.CurrentLevel <= 2) {
			StaticVariables.PaymentType = 1;
		} else if (StaticVariables.CurrentLevel > 2 && StaticVariables.CurrentLevel <= 7) {
			StaticVariables.PaymentType = Random.Range (1, 3);
		} else if (StaticVariables.CurrentLevel > 7 && StaticVariables.CurrentLevel <= 10) {
			StaticVariables.PaymentType = Random.Range (1, 4);
		}
		print ("Payment Type" + StaticVariables.PaymentType);

		// Each block has the same shape; only the key suffix changes with the category.
		if (StaticVariables.CatergorySelect == 1) {
			if (StaticVariables.PaymentType == 2) {
				if (PlayerPrefs.GetInt ("AtmCard1") == 0) {
					StaticVariables.PaymentType = 1;
				}
			} else if (StaticVariables.PaymentType == 3) {
				if (PlayerPrefs.GetInt ("NFC1") == 0) {
					StaticVariables.PaymentType = 1;
				}
			}
		} else if (StaticVariables.CatergorySelect == 2) {
			if (StaticVariables.PaymentType == 2) {
				if (PlayerPrefs.GetInt ("AtmCard2") == 0) {
					StaticVariables.PaymentType = 1;
				}
			} else if (StaticVariables.PaymentType == 3) {
				if (PlayerPrefs.GetInt ("NFC2") == 0) {
					StaticVariables.PaymentType = 1;
				}
			}
		} else if (StaticVariables.CatergorySelect == 3) {
			if (StaticVariables.PaymentType == 2) {
				if (PlayerPrefs.GetInt ("AtmCard3") == 0) {
					StaticVariables.PaymentType = 1;
				}
			} else if (StaticVariables.PaymentType == 3) {
				if (PlayerPrefs.GetInt ("NFC3") == 0) {
					StaticVariables.PaymentType = 1;
				}
			}
        }
        else if (StaticVariables.CatergorySelect == 4)
        {
            if (StaticVariables.PaymentType == 2)
            {
                if (PlayerPrefs.GetInt("AtmCard4") == 0)
                {
                    StaticVariables.PaymentType = 1;
                }
            }
            else if (StaticVariables.PaymentType == 3)
            {
                if (PlayerPrefs.GetInt("NFC4") == 0)
                {
                    StaticVariables.PaymentType = 1;
                }
            }
        }
        else if (StaticVariables.CatergorySelect == 5)
        {
            if (StaticVariables.PaymentType == 2)
            {
                if (PlayerPrefs.GetInt("AtmCard5") == 0)
                {
                    StaticVariables.PaymentType = 1;
                }
            }
            else if (StaticVariables.PaymentType == 3)
            {
                if (PlayerPrefs.GetInt("NFC5") == 0)
                {
                    StaticVariables.PaymentType = 1;
                }
            }
        }
        print ("Payment Type::" + StaticVariables.PaymentType);
    }
    /// <summary>
    /// Patience tick, run once a second by InvokeRepeating. Each tick removes 1 / timeArray[level −
    /// 1] from the bar unless PauseGamePlay is set. At 0.05 or below, it stops itself, starts the
    /// save-me popup and paints the bar green.
    /// </summary>
    void CustomerDuration(){
		if (NextNEwCustomer) {
      // While PauseGamePlay is true, ticks still run but change nothing.
      if (NextNEwCustomer.transform.GetChild (1).GetComponent<Image> ().fillAmount > 0 && StaticVariables.PauseGamePlay == false) {
          NextNEwCustomer.transform.GetChild (1).GetComponent<Image> ().fillAmount -= 1/StaticVariables.timeArray[StaticVariables.CurrentLevel-1];
				// The threshold is 0.05 rather than 0, so the popup opens while a sliver of the
				// bar is left.
				if (NextNEwCustomer.transform.GetChild (1).GetComponent<Image> ().fillAmount <= 0.05f) {
					
					// Cancelled first; otherwise, with the bar still above 0, each later tick
					// would start the popup again.
					CancelInvoke ("CustomerDuration");
					StartCoroutine ("SavemePopupAnimation", SaveMePopup);
					NextNEwCustomer.transform.GetChild (1).GetComponent<Image> ().color = Color.green;
				}
			}
		}
	}
    /// <summary>
    /// Hint arrows and markers for each step of a checkout; RobotButtonTop hides all of them at
    /// once.
    /// </summary>
    public GameObject HintObj,ShopperHint,BarCodeHint,CashCollectHint,CashCollectHint2,CreditCard3Pref,CreditCardReturnHint,creditCardHint,nfcMobileHint,CustomerPoint;
    public GameObject		
        CashReturnHint2, creditSlipHint,
        CashReturnHint, cashSlipHint, cashSlipHint2;


    /// <summary>
    /// Unlocks all eleven keypad keys and, on levels 1 and 2 only, shows the hint arrow; it then
    /// moves the arrow to the first key of the current target.
    /// </summary>
    public void ResetButtonTouch()
    {
        Button0.GetComponent<Button>().interactable = true;
        Button1.GetComponent<Button>().interactable = true;
        Button2.GetComponent<Button>().interactable = true;
        Button3.GetComponent<Button>().interactable = true;
        Button4.GetComponent<Button>().interactable = true;
        Button5.GetComponent<Button>().interactable = true;
        Button6.GetComponent<Button>().interactable = true;
        Button7.GetComponent<Button>().interactable = true;
        Button8.GetComponent<Button>().interactable = true;
        Button9.GetComponent<Button>().interactable = true;
        ButtonDot.GetComponent<Button>().interactable = true;
        if (StaticVariables.CurrentLevel < 3)
        {
            HintObj.SetActive(true);
        }
        // Runs even when HintObj stays hidden, so a hidden hint still follows the target.
        HintPositionFindAndSet();
    }
    void Update()
    {
     
    }
    /// <summary>
    /// DotFactor is the place value of the latest decimal digit: 1 before a dot, then 10, 100 and
    /// so on. LastCount is the bill total that PlusButton has accepted.
    /// </summary>
    float DotFactor = 1,LastCount;
   
    /// <summary>
    /// DotUse records that a decimal point was typed. plusButtonTouchEnable is cleared once the
    /// customer's cash amount is fully typed, so the plus key cannot add that amount to the bill.
    /// </summary>
    bool DotUse,plusButtonTouchEnable = true;
    /// <summary>
    /// Characters typed so far, the dot included; after each key it is the 1-based position that
    /// IsCheckInputAndSetHint checks.
    /// </summary>
    public int TotalDigitsInput;
    /// <summary>
    /// Adds the decimal point once per entry; later taps are ignored until a reset clears DotUse.
    /// The dot counts as a character and is checked like a digit.
    /// </summary>
    public void dotClick()
    {
        if (!DotUse)
        {
            // Only the display gets the dot; TotalCount is unchanged until a digit follows.
            TextObj.GetComponent<UnityEngine.UI.Text>().text = TotalCount + ".";
            DotUse = true;
            TotalDigitsInput += 1;
            IsCheckInputAndSetHint(".");
        }
    }
    /// <summary>
    /// Appends a digit to TotalCount. Before a dot the value shifts left, so 1 then 2 gives 12.
    /// After a dot each digit is divided by the next power of ten, so 12, dot, 5, 7 gives 12 + 5/10
    /// + 7/100 = 12.57. The division is done in float because DotFactor is a float.
    /// </summary>
    public void button1Clicked(int input)
    {
        if (!DotUse)
        {
            TotalCount = 10 * TotalCount + input;
            TextObj.GetComponent<UnityEngine.UI.Text>().text = TotalCount.ToString();
        }
        else
        {
            DotFactor = DotFactor * 10;
            TotalCount = (input / DotFactor) + TotalCount;
            TextObj.GetComponent<UnityEngine.UI.Text>().text = TotalCount.ToString();
        }
        // Counted after TotalCount is updated, so the check sees both the new position and the new
        // value.
        TotalDigitsInput += 1;
        IsCheckInputAndSetHint(input.ToString());
    }
	public GameObject ItemsObject,TotalButtonObj,ClearButtonOBj,ShopperBag;
    private int ReturnCountDigit;
    float ReturnAmount;
	/// <summary>
	/// Accepts the typed price for the item on the counter. Presses are ignored while the
	/// wrong-amount message shows or after the cash amount has been typed. On an exact match with
	/// the price table entry, it adds the price to LastCount, shows the bill, locks the keys and
	/// slides the shopper bag in; on a mismatch it only re-places the hint. Either way the entry is
	/// cleared for the next try.
	/// </summary>
	public void PlusButton()
	{
        
        if (!WrongAmountText.activeSelf && plusButtonTouchEnable)
        {
            // Category 1 prices come from ItemsPrice1 or ItemsPrice2, chosen by RandomGroupItem;
            // categories 2 to 5 each have one table. Every table is indexed by RandomItem − 1.
            if (StaticVariables.CatergorySelect == 1)
            {
                if (PlayerPrefs.GetInt("Sound") == 0)
                {
                    TapSound.GetComponent<AudioSource>().Play();
                }
                if (StaticVariables.RandomGroupItem == 1)
                {
                    // Plain float equality: the price is accepted only when the typed value equals
                    // the table entry exactly.
                    if (TotalCount == StaticVariables.ItemsPrice1[StaticVariables.RandomItem - 1])
                    {
                        // LastCount keeps the bill; CustomerTap reads it to choose the note the
                        // customer pays with.
                        LastCount += TotalCount;
                        BillTextShow.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                        BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                        Button0.GetComponent<Button>().interactable = false;
                        Button1.GetComponent<Button>().interactable = false;
                        Button2.GetComponent<Button>().interactable = false;
                        Button3.GetComponent<Button>().interactable = false;
                        Button4.GetComponent<Button>().interactable = false;
                        Button5.GetComponent<Button>().interactable = false;
                        Button6.GetComponent<Button>().interactable = false;
                        Button7.GetComponent<Button>().interactable = false;
                        Button8.GetComponent<Button>().interactable = false;
                        Button9.GetComponent<Button>().interactable = false;
                        ButtonDot.GetComponent<Button>().interactable = false;
                        popup1.SetActive(false);
                        // Clears the tag on the first child of ItemsObject, the item just rung up.
                        ItemsObject.transform.GetChild(0).gameObject.tag = "Untagged";
                        HintObj.SetActive(false);
                        ShopperHint.SetActive(true);
                        // Slides the bag to local x = −206 over 0.5 s to take the item.
                        iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206,
                                    "time", 0.5f, "easeType", iTween.EaseType.linear,
                                   "islocal", true));
                        // Clear stays locked until CustomerTap re-enables it for the payment step.
                        ClearButtonOBj.GetComponent<Button>().interactable = false;
                    }
                    else HintPositionFindAndSet();
                }
                else if (StaticVariables.RandomGroupItem == 2)
                {
                    if (TotalCount == StaticVariables.ItemsPrice2[StaticVariables.RandomItem - 1])
                    {
                        LastCount += TotalCount;
                        BillTextShow.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                        BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                        Button0.GetComponent<Button>().interactable = false;
                        Button1.GetComponent<Button>().interactable = false;
                        Button2.GetComponent<Button>().interactable = false;
                        Button3.GetComponent<Button>().interactable = false;
                        Button4.GetComponent<Button>().interactable = false;
                        Button5.GetComponent<Button>().interactable = false;
                        Button6.GetComponent<Button>().interactable = false;
                        Button7.GetComponent<Button>().interactable = false;
                        Button8.GetComponent<Button>().interactable = false;
                        Button9.GetComponent<Button>().interactable = false;
                        ButtonDot.GetComponent<Button>().interactable = false;
                        popup1.SetActive(false);
                        ItemsObject.transform.GetChild(0).gameObject.tag = "Untagged";
                        HintObj.SetActive(false);
                        ShopperHint.SetActive(true);
                        iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206,
                                    "time", 0.5f, "easeType", iTween.EaseType.linear,
                                   "islocal", true));
                        ClearButtonOBj.GetComponent<Button>().interactable = false;
                    }
                    else HintPositionFindAndSet();
                }
            }
           
            else if (StaticVariables.CatergorySelect == 2)
            {
                // Categories 2 to 5 check their own table; the steps on a match are the same as
                // for category 1.
                if (TotalCount == StaticVariables.ItemsPriceForFood[StaticVariables.RandomItem - 1])
                {
                    LastCount += TotalCount;
                    BillTextShow.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                    BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                    Button0.GetComponent<Button>().interactable = false;
                    Button1.GetComponent<Button>().interactable = false;
                    Button2.GetComponent<Button>().interactable = false;
                    Button3.GetComponent<Button>().interactable = false;
                    Button4.GetComponent<Button>().interactable = false;
                    Button5.GetComponent<Button>().interactable = false;
                    Button6.GetComponent<Button>().interactable = false;
                    Button7.GetComponent<Button>().interactable = false;
                    Button8.GetComponent<Button>().interactable = false;
                    Button9.GetComponent<Button>().interactable = false;
                    ButtonDot.GetComponent<Button>().interactable = false;
                    popup1.SetActive(false);
                    ItemsObject.transform.GetChild(0).gameObject.tag = "Untagged";
                    HintObj.SetActive(false);
                    ShopperHint.SetActive(true);
                    iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206,
                                "time", 0.5f, "easeType", iTween.EaseType.linear,
                               "islocal", true));
                    ClearButtonOBj.GetComponent<Button>().interactable = false;
                }
                else HintPositionFindAndSet();
            }
            else if (StaticVariables.CatergorySelect == 3)
            {
                if (TotalCount == StaticVariables.ItemsPriceForGrocery[StaticVariables.RandomItem - 1])
                {
                    LastCount += TotalCount;
                    BillTextShow.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                    BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                    Button0.GetComponent<Button>().interactable = false;
                    Button1.GetComponent<Button>().interactable = false;
                    Button2.GetComponent<Button>().interactable = false;
                    Button3.GetComponent<Button>().interactable = false;
                    Button4.GetComponent<Button>().interactable = false;
                    Button5.GetComponent<Button>().interactable = false;
                    Button6.GetComponent<Button>().interactable = false;
                    Button7.GetComponent<Button>().interactable = false;
                    Button8.GetComponent<Button>().interactable = false;
                    Button9.GetComponent<Button>().interactable = false;
                    ButtonDot.GetComponent<Button>().interactable = false;
                    popup1.SetActive(false);
                    ItemsObject.transform.GetChild(0).gameObject.tag = "Untagged";
                    HintObj.SetActive(false);
                    ShopperHint.SetActive(true);
                    iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206,
                                "time", 0.5f, "easeType", iTween.EaseType.linear,
                               "islocal", true));
                    ClearButtonOBj.GetComponent<Button>().interactable = false;
                }
                else HintPositionFindAndSet();
            }
            else if (StaticVariables.CatergorySelect == 4)
            {
                if (TotalCount == StaticVariables.ItemsPriceForCandies[StaticVariables.RandomItem - 1])
                {
                    LastCount += TotalCount;
                    BillTextShow.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                    BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                    Button0.GetComponent<Button>().interactable = false;
                    Button1.GetComponent<Button>().interactable = false;
                    Button2.GetComponent<Button>().interactable = false;
                    Button3.GetComponent<Button>().interactable = false;
                    Button4.GetComponent<Button>().interactable = false;
                    Button5.GetComponent<Button>().interactable = false;
                    Button6.GetComponent<Button>().interactable = false;
                    Button7.GetComponent<Button>().interactable = false;
                    Button8.GetComponent<Button>().interactable = false;
                    Button9.GetComponent<Button>().interactable = false;
                    ButtonDot.GetComponent<Button>().interactable = false;
                    popup1.SetActive(false);
                    ItemsObject.transform.GetChild(0).gameObject.tag = "Untagged";
                    HintObj.SetActive(false);
                    ShopperHint.SetActive(true);
                    iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206,
                                "time", 0.5f, "easeType", iTween.EaseType.linear,
                               "islocal", true));
                    ClearButtonOBj.GetComponent<Button>().interactable = false;
                }
                else HintPositionFindAndSet();
            }
            else if (StaticVariables.CatergorySelect == 5)
            {
                if (TotalCount == StaticVariables.ItemsPriceForElectronics[StaticVariables.RandomItem - 1])
                {
                    LastCount += TotalCount;
                    BillTextShow.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                    BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = LastCount.ToString();
                    Button0.GetComponent<Button>().interactable = false;
                    Button1.GetComponent<Button>().interactable = false;
                    Button2.GetComponent<Button>().interactable = false;
                    Button3.GetComponent<Button>().interactable = false;
                    Button4.GetComponent<Button>().interactable = false;
                    Button5.GetComponent<Button>().interactable = false;
                    Button6.GetComponent<Button>().interactable = false;
                    Button7.GetComponent<Button>().interactable = false;
                    Button8.GetComponent<Button>().interactable = false;
                    Button9.GetComponent<Button>().interactable = false;
                    ButtonDot.GetComponent<Button>().interactable = false;
                    popup1.SetActive(false);
                    ItemsObject.transform.GetChild(0).gameObject.tag = "Untagged";
                    HintObj.SetActive(false);
                    ShopperHint.SetActive(true);
                    iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206,
                                "time", 0.5f, "easeType", iTween.EaseType.linear,
                               "islocal", true));
                    ClearButtonOBj.GetComponent<Button>().interactable = false;
                }
                else HintPositionFindAndSet();
            }
                // Runs on match and mismatch alike, so after a wrong price the player types from 0
                // again.
                DotFactor = 1;
            TotalCount = 0;
            DotUse = false;
            TotalDigitsInput = 0;
            TextObj.GetComponent<UnityEngine.UI.Text>().text = TotalCount.ToString();
        }
      
   
    }
	/// <summary>
	/// Cash drawer panel, scaled to full while cash is handled and to zero when the customer
	/// leaves.
	/// </summary>
	public GameObject CashBox;
	/// <summary>
	/// Ends the cash-typing step once IsCheckInputAndSetHint has enabled this key. It maps
	/// LastCount to a wallet group in steps of 5 (≤ 5 → 0, ≤ 10 → 1 … ≤ 50 → 9, and above 50 it
	/// stays 0), so 12.5 maps to 2. It then shows the change due and readies the cash box and notes
	/// for collection.
	/// </summary>
	public void TotalButton()
	{
        // Re-allows PlusButton for the next item; IsCheckInputAndSetHint cleared it when the cash
        // amount matched.
        plusButtonTouchEnable = true;
        int inputDollar = 0,walletDollar=0;
       
        if (LastCount <= 5)
        {
            
            walletDollar = 0;
          
        }
        else if (LastCount <= 10)
        {
            
            walletDollar = 1;
         
        }
        else if (LastCount <= 15)
        {
           
            walletDollar = 2;
          
        }
        else if (LastCount <= 20)
        {
           
            walletDollar = 3;
         
        }
        else if (LastCount <= 25)
        {
            
            walletDollar = 4;
         
        }
        else if (LastCount <= 30)
        {
           
            walletDollar = 5;
         
        }
        else if (LastCount <= 35)
        {
           
            walletDollar = 6;
         
        }
        else if (LastCount <= 40)
        {
           
            walletDollar = 7;
        
        }
        else if (LastCount <= 45)
        {
            
            walletDollar =8;
          
        }
        else if (LastCount <= 50)
        {
            
            walletDollar = 9;
        }
        // ReturnAmount was computed in CustomerTap as CustomerHave − LastCount, for example 15 −
        // 12.5 = 2.5.
        ReturnTextObj.GetComponent<UnityEngine.UI.Text>().text = ReturnAmount.ToString();
        // LastCount is cleared only after walletDollar has been picked from it.
        LastCount = 0;
        TotalDigitsInput = 0;
        HintObj.SetActive(false);
        TotalButtonObj.GetComponent<Button>().interactable = false;
        ClearButtonOBj.GetComponent<Button>().interactable = false;
        // Switches hints and character checks back from the cash amount to item prices.
        StaticVariables.CustomerEntertained = false;
        iTween.ScaleTo(CashBox.gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.one));
        // inputDollar is 0, so every note in the chosen group has its tag cleared.
        for (int i = inputDollar; i < walletHaveDollars[walletDollar].transform.childCount; i++)
        {
            walletHaveDollars[walletDollar].transform.GetChild(i).transform.gameObject.tag = "Untagged";
        }

		CashCollectHint.SetActive (true);
		popup3.SetActive (false);
	}
   
    /// <summary>
    /// Closes and puts away the wallet after a sale. After 0.5 s it steps through sprites 1 to 11,
    /// 0.02 s apart, pauses 0.3 s, then moves the wallet to (40, −40) while scaling it to zero.
    /// After another 0.5 s it parks the wallet at (50, −50) with its collider back on, about 1.5 s
    /// in all.
    /// </summary>
    IEnumerator walletReverseAnim()
    {
        yield return new WaitForSeconds(0.5f);
        // Frames run from 1 to 11, the reverse of the 11-to-1 order used when the wallet opens.
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/1");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/2");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/3");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/4");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/5");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/6");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/7");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/8");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/9");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/10");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/11");
        yield return new WaitForSeconds(0.02f);

        yield return new WaitForSeconds(0.3f);

        // Moving and shrinking run together; the 0.5 s wait covers the longer scale tween.
        iTween.MoveTo(wallet.gameObject, iTween.Hash("position", new Vector3(40, -40, 0),
         "time", 0.3f, "easeType", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(wallet.gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.zero));
        yield return new WaitForSeconds(0.5f);
        wallet.transform.localPosition = new Vector3(50, -50);
        // The collider comes back only after the wallet has shrunk and been parked.
        wallet.GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Ends the current customer and then either finishes the level or brings the next customer. It
    /// grades coins from the patience bar, resets per-customer state, spends a bag, returns slips
    /// and notes to their places, walks the customer out and destroys it with its item, then
    /// compares the served count with the level target. The next customer gets the same entrance as
    /// in FirstCustomerIn.
    /// </summary>
    IEnumerator NewCustomerCome(){
        yield return new WaitForSeconds (0.2f);
		CancelInvoke ("CustomerDuration");
		Calculator.SetActive (false);
		//Increase Coins
		if (NextNEwCustomer.transform.GetChild (1).GetComponent<Image> ().fillAmount >= 0.7f) {
			// A bar at 0.7 or more earns the level's full coin value; 0.4 or more earns half and
			// 0.02 or more a third, both with integer division, so 10 coins give 10, 5 or 3. Below
			// 0.02 the customer earns 0.
			CoinsEarnedCustomer = StaticVariables.CustomersCoinsInLevel [StaticVariables.CurrentLevel - 1];
			// CustomerCoins adds up the level's earnings for the star grading at the end.
			StaticVariables.CustomerCoins += CoinsEarnedCustomer;
		} else if (NextNEwCustomer.transform.GetChild (1).GetComponent<Image> ().fillAmount >= 0.4f) {
			CoinsEarnedCustomer = StaticVariables.CustomersCoinsInLevel [StaticVariables.CurrentLevel - 1] /2;
			StaticVariables.CustomerCoins += CoinsEarnedCustomer;
		} else if (NextNEwCustomer.transform.GetChild (1).GetComponent<Image> ().fillAmount >= 0.02f) {
			CoinsEarnedCustomer = StaticVariables.CustomersCoinsInLevel [StaticVariables.CurrentLevel - 1] /3;
			StaticVariables.CustomerCoins += CoinsEarnedCustomer;
		}
		// Saved to TotalCoins straight away, not only when the level is complete.
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + CoinsEarnedCustomer);
		TotalCoins.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
		CoinsEarnedCustomer = 0;
		// Clears the scanned total, amount counter and entertained flag, so the next customer's
		// checks start from item prices.
		StaticVariables.TotalPrice = 0;
		StaticVariables.CustomerAmountCount = 0;
		StaticVariables.CustomerEntertained = false;
		LastCount = 0;
		// Clear is re-enabled here after PlusButton locked it.
		ClearButtonOBj.GetComponent<Button>().interactable = true;
		// One bag per customer is taken from the category's BagsN count and shown in both bag
		// labels.
		PlayerPrefs.SetInt ("Bags" + StaticVariables.CatergorySelect,PlayerPrefs.GetInt ("Bags" + StaticVariables.CatergorySelect)-1);
        BagsTopText.GetComponent<Text>().text = PlayerPrefs.GetInt("Bags" + StaticVariables.CatergorySelect).ToString();
        BagsTargetText.GetComponent<Text>().text = PlayerPrefs.GetInt("Bags" + StaticVariables.CatergorySelect).ToString();
        CoinsParticle.GetComponent<UnityEngine.ParticleSystem> ().Play ();
		yield return new WaitForSeconds (0.1f);
        // Puts the payment slip back under "BottomLeft", hidden and untagged, at its resting pose:
        // CashSlip for cash, CashSlip2 for card.
        if (StaticVariables.PaymentType == 1) {
            CashSlip.SetActive(false);
            CashSlip.transform.SetParent(GameObject.Find("BottomLeft").transform);
            CashSlip.transform.localScale = new Vector2(1, 1);
            CashSlip.transform.localPosition = new Vector2(408, -85);
            CashSlip.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            CashSlip.tag = "Untagged";
            

        }else if (StaticVariables.PaymentType == 2) {
            CashSlip2.SetActive(false);
            CashSlip2.transform.SetParent(GameObject.Find("BottomLeft").transform);
            CashSlip2.transform.localPosition = new Vector2(136, -130);
            CashSlip2.tag = "Untagged";
            CashSlip2.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);	
        }
		// Runs alongside this coroutine; the 1.2 s wait below covers most of it.
		StartCoroutine ("walletReverseAnim");
		yield return new WaitForSeconds (1.2f);

		// Child 2 of the customer is revealed and moved to (90, 75), then down to y = −150.
		NextNEwCustomer.transform.GetChild (2).gameObject.SetActive (true);
		iTween.MoveTo(NextNEwCustomer.transform.GetChild (2).gameObject, iTween.Hash("position", new Vector3(90, 75, 0),
		   "time", 0.3f, "easeType", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo(NextNEwCustomer.transform.GetChild (2).gameObject, iTween.Hash("y", -150,
			"time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));

		// Cash only: hides the popup for the note used (5 → index 0 … 50 → index 9) and returns
		// the notes to the wallet.
		if (StaticVariables.PaymentType == 1) {
			if (StaticVariables.CustomerHaveRupees == 5) {
				AmountPopup [0].SetActive (false);
			} else if (StaticVariables.CustomerHaveRupees == 10) {
				AmountPopup [1].SetActive (false);
			} else if (StaticVariables.CustomerHaveRupees == 15) {
				AmountPopup [2].SetActive (false);
			} else if (StaticVariables.CustomerHaveRupees == 20) {
				AmountPopup [3].SetActive (false);
			} else if (StaticVariables.CustomerHaveRupees == 25) {
				AmountPopup [4].SetActive (false);
			} else if (StaticVariables.CustomerHaveRupees == 30) {
				AmountPopup [5].SetActive (false);
			} else if (StaticVariables.CustomerHaveRupees == 35) {
				AmountPopup [6].SetActive (false);
			} else if (StaticVariables.CustomerHaveRupees == 40) {
				AmountPopup [7].SetActive (false);
			} else if (StaticVariables.CustomerHaveRupees == 45) {
				AmountPopup [8].SetActive (false);
			} else if (StaticVariables.CustomerHaveRupees == 50) {
				AmountPopup [9].SetActive (false);
			}
			// The cash box shrinks away before the notes are put back.
			iTween.ScaleTo(CashBox.gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.zero));
			if (StaticVariables.PaymentType == 1) {
				// Returns the paid notes from CustomerCollection to the wallet group for
				// CustomerHave, taking them from the last child down so the remaining indexes stay
				// valid. The pose reset uses GetChild(j), which is the note just appended when the
				// group was empty before the loop; the group is hidden for the next sale.
				if (CustomerHave == 5) {
					int k = CustomerCollection.transform.childCount-1;
					for (int j = 0; k >= 0; j++) {
						CustomerCollection.transform.GetChild (k).transform.SetParent (walletHaveDollars [0].transform);
						walletHaveDollars [0].transform.GetChild (j).transform.localPosition = new Vector3 (-4, 4, 0);
						walletHaveDollars [0].transform.gameObject.SetActive (false);
						walletHaveDollars [0].transform.GetChild (j).transform.localScale = new Vector2 (1, 1);
						walletHaveDollars [0].transform.GetChild (j).transform.localRotation = Quaternion.Euler (0f, 0f, 90f);
						k--;
					}
				} else if (CustomerHave == 10) {
					var k = CustomerCollection.transform.childCount-1;
					for (int j = 0; k >= 0; j++) {
						CustomerCollection.transform.GetChild (k).transform.SetParent (walletHaveDollars [1].transform);
						walletHaveDollars [1].transform.GetChild (j).transform.localPosition = new Vector3 (-4, 4, 0);
						walletHaveDollars [1].transform.gameObject.SetActive (false);
						walletHaveDollars [1].transform.GetChild (j).transform.localScale = new Vector2 (1, 1);
						walletHaveDollars [1].transform.GetChild (j).transform.localRotation = Quaternion.Euler (0f, 0f, 90f);
						k--;
					}
				} else if (CustomerHave == 15) {
					var k = CustomerCollection.transform.childCount-1;
					for (int j = 0; k >= 0; j++) {
						CustomerCollection.transform.GetChild (k).transform.SetParent (walletHaveDollars [2].transform);
						walletHaveDollars [2].transform.GetChild (j).transform.localPosition = new Vector3 (-4, 4, 0);
						walletHaveDollars [2].transform.gameObject.SetActive (false);
						walletHaveDollars [2].transform.GetChild (j).transform.localScale = new Vector2 (1, 1);
						walletHaveDollars [2].transform.GetChild (j).transform.localRotation = Quaternion.Euler (0f, 0f, 90f);
						k--;
					}
				} else if (CustomerHave == 20) {
					int k = CustomerCollection.transform.childCount-1;
					for (int j = 0; k >= 0; j++) {
						CustomerCollection.transform.GetChild (k).transform.SetParent (walletHaveDollars [3].transform);
						walletHaveDollars [3].transform.GetChild (j).transform.localPosition = new Vector3 (-4, 4, 0);
						walletHaveDollars [3].transform.gameObject.SetActive (false);
						walletHaveDollars [3].transform.GetChild (j).transform.localScale = new Vector2 (1, 1);
						walletHaveDollars [3].transform.GetChild (j).transform.localRotation = Quaternion.Euler (0f, 0f, 90f);
						k--;
					}
				} else if (CustomerHave == 25) {
					int k = CustomerCollection.transform.childCount-1;
					for (int j = 0; k >= 0; j++) {
						CustomerCollection.transform.GetChild (k).transform.SetParent (walletHaveDollars [4].transform);
						walletHaveDollars [4].transform.GetChild (j).transform.localPosition = new Vector3 (-4, 4, 0);
						walletHaveDollars [4].transform.gameObject.SetActive (false);
						walletHaveDollars [4].transform.GetChild (j).transform.localScale = new Vector2 (1, 1);
						walletHaveDollars [4].transform.GetChild (j).transform.localRotation = Quaternion.Euler (0f, 0f, 90f);
						k--;
					}
				} else if (CustomerHave == 30) {
					int k = CustomerCollection.transform.childCount-1;
					for (int j = 0; k >= 0; j++) {
						CustomerCollection.transform.GetChild (k).transform.SetParent (walletHaveDollars [5].transform);
						walletHaveDollars [5].transform.GetChild (j).transform.localPosition = new Vector3 (-4, 4, 0);
						walletHaveDollars [5].transform.gameObject.SetActive (false);
						walletHaveDollars [5].transform.GetChild (j).transform.localScale = new Vector2 (1, 1);
						walletHaveDollars [5].transform.GetChild (j).transform.localRotation = Quaternion.Euler (0f, 0f, 90f);
						k--;
					}
				} else if (CustomerHave == 35) {
					int k = CustomerCollection.transform.childCount-1;
					for (int j = 0; k >= 0; j++) {
						CustomerCollection.transform.GetChild (k).transform.SetParent (walletHaveDollars [6].transform);
						walletHaveDollars [6].transform.GetChild (j).transform.localPosition = new Vector3 (-4,4, 0);
						walletHaveDollars [6].transform.gameObject.SetActive (false);
						walletHaveDollars [6].transform.GetChild (j).transform.localScale = new Vector2 (1, 1);
						walletHaveDollars [6].transform.GetChild (j).transform.localRotation = Quaternion.Euler (0f, 0f, 90f);
						k--;
					}
				} else if (CustomerHave == 40) {
					int k = CustomerCollection.transform.childCount-1;
					for (int j = 0; k >= 0; j++) {
						CustomerCollection.transform.GetChild (k).transform.SetParent (walletHaveDollars [7].transform);
						walletHaveDollars [7].transform.GetChild (j).transform.localPosition = new Vector3 (-4, 4, 0);
						walletHaveDollars [7].transform.gameObject.SetActive (false);
						walletHaveDollars [7].transform.GetChild (j).transform.localScale = new Vector2 (1, 1);
						walletHaveDollars [7].transform.GetChild (j).transform.localRotation = Quaternion.Euler (0f, 0f, 90f);
						k--;
					}
				} else if (CustomerHave == 45) {
					int k = CustomerCollection.transform.childCount-1;
					for (int j = 0; k >= 0; j++) {
						CustomerCollection.transform.GetChild (k).transform.SetParent (walletHaveDollars [8].transform);
						walletHaveDollars [8].transform.GetChild (j).transform.localPosition = new Vector3 (-4, 4, 0);
						walletHaveDollars [8].transform.gameObject.SetActive (false);
						walletHaveDollars [8].transform.GetChild (j).transform.localScale = new Vector2 (1, 1);
						walletHaveDollars [8].transform.GetChild (j).transform.localRotation = Quaternion.Euler (0f, 0f, 90f);
						k--;
					}
				} else if (CustomerHave == 50) {
					int k = CustomerCollection.transform.childCount-1;
					for (int j = 0; k >= 0; j++) {
						CustomerCollection.transform.GetChild (k).transform.SetParent (walletHaveDollars [9].transform);
						walletHaveDollars [9].transform.GetChild (j).transform.localPosition = new Vector3 (-4, 4, 0);
						walletHaveDollars [9].transform.gameObject.SetActive (false);
						walletHaveDollars [9].transform.GetChild (j).transform.localScale = new Vector2 (1, 1);
						walletHaveDollars [9].transform.GetChild (j).transform.localRotation = Quaternion.Euler (0f, 0f, 90f);
						k--;
					}
				}
				// Change and amount counters are zeroed for the next cash payment.
				StaticVariables.ReturnAmout = 0;
				StaticVariables.AmountCalculationForCustomer = 0;
			}
		}
		yield return new WaitForSeconds (0.2f);
		// Slides the first child of CustomersList off to x = 850 over 1 s; the wait below matches
		// that time.
		iTween.MoveTo(UnityEngine.GameObject.Find ("CustomersList").transform.GetChild (0).gameObject, iTween.Hash("x", 850,
			"time", 1f, "easeType", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);

	
		// Unity's bool check skips the destroy when the customer is already gone.
		if (NextNEwCustomer) {
			print ("Destroy Customer");
			// The customer object is destroyed only after it has left the screen.
			Destroy (NextNEwCustomer.gameObject);
		}
		// Removes one item: the bagged one when the bag holds any child, otherwise the first item
		// still on the belt.
		if (UnityEngine.GameObject.Find ("ShopperBag").transform.childCount > 0) {
			CancelInvoke ("CustomerDuration");
			Destroy (UnityEngine.GameObject.Find ("ShopperBag").transform.GetChild (0).gameObject);
		} else if (UnityEngine.GameObject.Find ("Items").transform.childCount > 0) {
			CancelInvoke ("CustomerDuration");
			Destroy (UnityEngine.GameObject.Find ("Items").transform.GetChild (0).gameObject);
		}
		// Zeros the displays of the mode the category uses: keypad texts when BarCodeN is 0,
		// barcode price texts when it is 1.
		if (StaticVariables.CatergorySelect == 1) {
			if (PlayerPrefs.GetInt ("BarCode1") == 0) {
				TextObj.GetComponent<UnityEngine.UI.Text>().text = "0";
				ReturnTextObj.GetComponent<UnityEngine.UI.Text>().text = "0";
				BillTextShow.GetComponent<UnityEngine.UI.Text>().text = "0";
				BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = "0";
				ReturnTextObj.SetActive(false);
				ReturnCalText.SetActive(false);
			} else if (PlayerPrefs.GetInt ("BarCode1") == 1) {
				ItemPriceText.GetComponent<UnityEngine.UI.Text>().text = "0";
                TotalPriceText.GetComponent<UnityEngine.UI.Text>().text = "0";
				ReturnBarCodeText.SetActive (false);
				ReturnBarText.SetActive (false);
			}
		} else if (StaticVariables.CatergorySelect == 2) {
			if (PlayerPrefs.GetInt ("BarCode2") == 0) {
				TextObj.GetComponent<UnityEngine.UI.Text>().text = "0";
				ReturnTextObj.GetComponent<UnityEngine.UI.Text>().text = "0";
				BillTextShow.GetComponent<UnityEngine.UI.Text>().text = "0";
				BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = "0";
					ReturnTextObj.SetActive(false);
				ReturnCalText.SetActive(false);
			} else if (PlayerPrefs.GetInt ("BarCode2") == 1) {
				ItemPriceText.GetComponent<UnityEngine.UI.Text>().text = "0";
                TotalPriceText.GetComponent<UnityEngine.UI.Text>().text = "0";
				ReturnBarCodeText.SetActive (false);
				ReturnBarText.SetActive (false);
			}
		} else if (StaticVariables.CatergorySelect == 3) {
			if (PlayerPrefs.GetInt ("BarCode3") == 0) {
				TextObj.GetComponent<UnityEngine.UI.Text>().text = "0";
				ReturnTextObj.GetComponent<UnityEngine.UI.Text>().text = "0";
				BillTextShow.GetComponent<UnityEngine.UI.Text>().text = "0";
				BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = "0";
					ReturnTextObj.SetActive(false);
				ReturnCalText.SetActive(false);
			} else if (PlayerPrefs.GetInt ("BarCode3") == 1) {
				ItemPriceText.GetComponent<UnityEngine.UI.Text>().text = "0";
                TotalPriceText.GetComponent<UnityEngine.UI.Text>().text = "0";
				ReturnBarCodeText.SetActive (false);
				ReturnBarText.SetActive (false);
			}
        }
        else if (StaticVariables.CatergorySelect == 4)
        {
            if (PlayerPrefs.GetInt("BarCode4") == 0)
            {
                TextObj.GetComponent<UnityEngine.UI.Text>().text = "0";
                ReturnTextObj.GetComponent<UnityEngine.UI.Text>().text = "0";
                BillTextShow.GetComponent<UnityEngine.UI.Text>().text = "0";
                BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = "0";
                ReturnTextObj.SetActive(false);
                ReturnCalText.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("BarCode4") == 1)
            {
                ItemPriceText.GetComponent<UnityEngine.UI.Text>().text = "0";
                TotalPriceText.GetComponent<UnityEngine.UI.Text>().text = "0";
                ReturnBarCodeText.SetActive(false);
                ReturnBarText.SetActive(false);
            }
        }
        else if (StaticVariables.CatergorySelect == 5)
        {
            if (PlayerPrefs.GetInt("BarCode5") == 0)
            {
                TextObj.GetComponent<UnityEngine.UI.Text>().text = "0";
                ReturnTextObj.GetComponent<UnityEngine.UI.Text>().text = "0";
                BillTextShow.GetComponent<UnityEngine.UI.Text>().text = "0";
                BillTextScreen.GetComponent<UnityEngine.UI.Text>().text = "0";
                ReturnTextObj.SetActive(false);
                ReturnCalText.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("BarCode5") == 1)
            {
                ItemPriceText.GetComponent<UnityEngine.UI.Text>().text = "0";
                TotalPriceText.GetComponent<UnityEngine.UI.Text>().text = "0";
                ReturnBarCodeText.SetActive(false);
                ReturnBarText.SetActive(false);
            }
        }

		// The level ends on exact equality between served customers and the target for this level.
		if (StaticVariables.CustomerDonePurchasing == StaticVariables.TotalCusomtersInLevel [StaticVariables.CurrentLevel - 1]) {
			// Maximum coins for the level, for example 10 per customer × 5 customers = 50.
			int TotalCoinsforCustomers = StaticVariables.CustomersCoinsInLevel [StaticVariables.CurrentLevel - 1] * StaticVariables.TotalCusomtersInLevel [StaticVariables.CurrentLevel - 1];
			print ("P:" + StaticVariables.CustomerCoins+"TC"+TotalCoinsforCustomers+"Divide"+((float)StaticVariables.CustomerCoins/(float)TotalCoinsforCustomers));

			// Stars come from the share of the maximum earned: 36 of 50 is 0.72, giving 3; 25 of
			// 50 is 0.5, giving 2; 5 of 50 is 0.1, giving 1. Below 0.02 no branch runs, and
			// NoOFSTars keeps its previous value.
			if ((float)StaticVariables.CustomerCoins / (float)TotalCoinsforCustomers >= 0.7f)
            {
				NoOFSTars = 3;
				// Saved only when better than the stored stars for this level.
				SetStarsValues (3);
				// Shows the coins earned from customers in this level, not the saved TotalCoins.
				CoinsGotText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.CustomerCoins.ToString();
			} else if ((float)StaticVariables.CustomerCoins / (float)TotalCoinsforCustomers >= 0.4f)
            {
                NoOFSTars = 2;
				SetStarsValues (2);
				CoinsGotText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.CustomerCoins.ToString();
			} else if ((float)StaticVariables.CustomerCoins / (float)TotalCoinsforCustomers >= 0.02f)
            {
                  NoOFSTars = 1;
				SetStarsValues (1);
				CoinsGotText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.CustomerCoins.ToString();
			}
			yield return new WaitForSeconds (0.2f);
			// Unlocking follows the 0.2 s pause and comes before the particles and the panel.
			UnlockLevels ();
			// Turns on emission for the first four children of CompleteParticle.
			CompleteParticle.transform.GetChild (0).GetComponent<UnityEngine.ParticleEmitter> ().emit = true;
			CompleteParticle.transform.GetChild (1).GetComponent<UnityEngine.ParticleEmitter> ().emit = true;
			CompleteParticle.transform.GetChild (2).GetComponent<UnityEngine.ParticleEmitter> ().emit = true;
			CompleteParticle.transform.GetChild (3).GetComponent<UnityEngine.ParticleEmitter> ().emit = true;
			// The panel shows NoOFSTars stars, set above.
			StartCoroutine ("CompletePopupAnimation", LevelComplete);
		} else {
            // Resets the purchase count that the next customer's orders are counted against.
            StaticVariables.CustomerItemsPurchased = 0;
            yield return new WaitForSeconds(1);

            // Avoids sending the same customer prefab twice in a row.
            StaticVariables.RandomCustomer =  NewCustomer();
			
			// Same set-up as the first customer: instantiated under "CustomersList" with unit
			// scale.
			NextNEwCustomer = Instantiate(NextCustomer[StaticVariables.RandomCustomer - 1]);
			NextNEwCustomer.transform.SetParent(GameObject.Find("CustomersList").transform, true);
			NextNEwCustomer.transform.localScale = new Vector3(1, 1, 1);
		
			// Each new instance gets its own listener; the lambda again reads the field at click
			// time.
			NextNEwCustomer.GetComponent<Button>().onClick.AddListener(() => { CustomerTap(NextNEwCustomer.gameObject); });
			// The payment type is picked again for each customer, so a level can mix cash, card
			// and phone.
			SetPaymentTypeSelection();
			yield return new WaitForSeconds(2f);
			// A fresh order limit for this customer, from 1 up to the level's maximum inclusive.
			StaticVariables.restrictNoOfOrdersForCustomer = Random.Range (1, StaticVariables.TotalOrdersByCusomterInLevel [StaticVariables.CurrentLevel - 1] + 1);
			print ("Restrict Order by Customers from " + StaticVariables.TotalOrdersByCusomterInLevel [StaticVariables.CurrentLevel - 1] + "   Random " + StaticVariables.restrictNoOfOrdersForCustomer);

			// The belt moves while the new item comes in.
			StaticVariables.PauseBelt = false;
			if (StaticVariables.CatergorySelect == 1) {
				StaticVariables.RandomGroupItem = Random.Range (1, 3);
				// Unlike the first customer, later category 1 items use NewRandomItem, which
				// avoids repeating the previous item number.
				StaticVariables.RandomItem = NewRandomItem();
				GameObject NextItem = Instantiate (PurchaseItem [0]);
					NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> (("Gameplay/Vegetable_shopper/"+ StaticVariables.RandomGroupItem)+"/"+StaticVariables.RandomItem);
				NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
				NextItem.transform.localScale = new Vector3 (1, 1, 1);
				NextItem.transform.localPosition = new Vector3 (-700, -130, 0);
				// Here the tag is cleared at once rather than after the 3 s wait used for the
				// first item.
				NextItem.tag = "Untagged";
			} else if (StaticVariables.CatergorySelect == 2) {
				StaticVariables.RandomItem = NewRandomItem2();
				GameObject NextItem = Instantiate (PurchaseItem [1]);
					NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> (("Gameplay/Vegetable_shopper/Food-Item/" + StaticVariables.RandomItem));
				NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
				NextItem.transform.localScale = new Vector3 (1, 1, 1);
				NextItem.transform.localPosition = new Vector3 (-700, -130, 0);
				NextItem.tag = "Untagged";
			} else if (StaticVariables.CatergorySelect == 3) {
				StaticVariables.RandomItem = NewRandomItem2();
				GameObject NextItem = Instantiate (PurchaseItem [2]);
					NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> (("Gameplay/Vegetable_shopper/GroceryItems/" + StaticVariables.RandomItem));
				NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
				NextItem.transform.localScale = new Vector3 (1, 1, 1);
				NextItem.transform.localPosition = new Vector3 (-700, -130, 0);
				NextItem.tag = "Untagged";
            }
            else if (StaticVariables.CatergorySelect == 4)
            {
                StaticVariables.RandomItem = NewRandomItem2();
                GameObject NextItem = Instantiate(PurchaseItem[3]);
                NextItem.GetComponent<Image>().sprite = Resources.Load<Sprite>(("Gameplay/Vegetable_shopper/Candies/" + StaticVariables.RandomItem));
                NextItem.transform.SetParent(GameObject.Find("Items").transform, true);
                NextItem.transform.localScale = new Vector3(1, 1, 1);
                NextItem.transform.localPosition = new Vector3(-700, -130, 0);
                NextItem.tag = "Untagged";
            }
            else if (StaticVariables.CatergorySelect == 5)
            {
                StaticVariables.RandomItem = NewRandomItem2();
                GameObject NextItem = Instantiate(PurchaseItem[4]);
                NextItem.GetComponent<Image>().sprite = Resources.Load<Sprite>(("Gameplay/Vegetable_shopper/Electronics/" + StaticVariables.RandomItem));
                NextItem.transform.SetParent(GameObject.Find("Items").transform, true);
                NextItem.transform.localScale = new Vector3(1, 1, 1);
                NextItem.transform.localPosition = new Vector3(-700, -130, 0);
                NextItem.tag = "Untagged";
            }
            // Waits for the item to arrive before opening the ringing-up step.
            yield return new WaitForSeconds(3f);
			if (StaticVariables.CatergorySelect == 1) {
				if (PlayerPrefs.GetInt ("BarCode1") == 0) {
					ResetButtonTouch ();
					yield return new WaitForSeconds (0.5f);
					StaticVariables.PauseBelt = true;
					Calculator.SetActive (true);
					yield return new WaitForSeconds (0.3f);
					popup1.SetActive (true);
				} else if (PlayerPrefs.GetInt ("BarCode1") == 1) {
					StaticVariables.PauseBelt = true;
					yield return new WaitForSeconds (1f);
					BarCodeHint.SetActive (true);
				}
			} else if (StaticVariables.CatergorySelect == 2) {
				if (PlayerPrefs.GetInt ("BarCode2") == 0) {
					ResetButtonTouch ();
					yield return new WaitForSeconds (0.5f);
					StaticVariables.PauseBelt = true;
					Calculator.SetActive (true);
					yield return new WaitForSeconds (0.3f);
					popup1.SetActive (true);
				} else if (PlayerPrefs.GetInt ("BarCode2") == 1) {
					StaticVariables.PauseBelt = true;
					yield return new WaitForSeconds (1f);
					BarCodeHint.SetActive (true);
				}
			} else if (StaticVariables.CatergorySelect == 3) {
				if (PlayerPrefs.GetInt ("BarCode3") == 0) {
					ResetButtonTouch ();
					yield return new WaitForSeconds (0.5f);
					StaticVariables.PauseBelt = true;
					Calculator.SetActive (true);
					yield return new WaitForSeconds (0.3f);
					popup1.SetActive (true);
				} else if (PlayerPrefs.GetInt ("BarCode3") == 1) {
					StaticVariables.PauseBelt = true;
					yield return new WaitForSeconds (1f);
					BarCodeHint.SetActive (true);
				}
            }
            else if (StaticVariables.CatergorySelect == 4)
            {
                if (PlayerPrefs.GetInt("BarCode4") == 0)
                {
                    ResetButtonTouch();
                    yield return new WaitForSeconds(0.5f);
                    StaticVariables.PauseBelt = true;
                    Calculator.SetActive(true);
                    yield return new WaitForSeconds(0.3f);
                    popup1.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("BarCode4") == 1)
                {
                    StaticVariables.PauseBelt = true;
                    yield return new WaitForSeconds(1f);
                    BarCodeHint.SetActive(true);
                }
            }
            else if (StaticVariables.CatergorySelect == 5)
            {
                if (PlayerPrefs.GetInt("BarCode5") == 0)
                {
                    ResetButtonTouch();
                    yield return new WaitForSeconds(0.5f);
                    StaticVariables.PauseBelt = true;
                    Calculator.SetActive(true);
                    yield return new WaitForSeconds(0.3f);
                    popup1.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("BarCode5") == 1)
                {
                    StaticVariables.PauseBelt = true;
                    yield return new WaitForSeconds(1f);
                    BarCodeHint.SetActive(true);
                }
            }
            // Restarts the patience tick that was cancelled at the start of this coroutine.
            InvokeRepeating("CustomerDuration", 0.1f, 1);
			
		}
	}
    /// <summary>
    /// Stars for the level just completed, 1 to 3; CompletePopupAnimation reads it to decide how
    /// many stars to show.
    /// </summary>
    int NoOFSTars;
    /// <summary>
    /// Keeps the best star count per level for the current category. The array entry at
    /// CurrentLevel − 1 is raised and saved with PlayerPrefsX under "CatergoryN", and is never
    /// lowered: a stored 2 becomes 3, while a stored 3 stays 3 after a 1-star run.
    /// </summary>
    void SetStarsValues(int StarsValue)
    {
        if (StaticVariables.CatergorySelect == 1)
        {
            if (StaticVariables.CategoryArray1[StaticVariables.CurrentLevel - 1] < StarsValue) {
                StaticVariables.CategoryArray1[StaticVariables.CurrentLevel - 1] = StarsValue;
                PlayerPrefsX.SetIntArray("Catergory1", StaticVariables.CategoryArray1);
            }
        }
        else if (StaticVariables.CatergorySelect == 2)
        {
            if (StaticVariables.CategoryArray2[StaticVariables.CurrentLevel - 1] < StarsValue) {
                StaticVariables.CategoryArray2[StaticVariables.CurrentLevel - 1] = StarsValue;
                PlayerPrefsX.SetIntArray("Catergory2", StaticVariables.CategoryArray2);
            }
        }
        else if (StaticVariables.CatergorySelect == 3)
        {
            if (StaticVariables.CategoryArray3[StaticVariables.CurrentLevel - 1] < StarsValue) {
                StaticVariables.CategoryArray3[StaticVariables.CurrentLevel - 1] = StarsValue;
                PlayerPrefsX.SetIntArray("Catergory3", StaticVariables.CategoryArray3);
            }
        }
        else if (StaticVariables.CatergorySelect == 4)
        {
            if (StaticVariables.CategoryArray4[StaticVariables.CurrentLevel - 1] < StarsValue)
            {
                StaticVariables.CategoryArray4[StaticVariables.CurrentLevel - 1] = StarsValue;
                PlayerPrefsX.SetIntArray("Catergory4", StaticVariables.CategoryArray4);
            }
        }
        else if (StaticVariables.CatergorySelect == 5)
        {
            if (StaticVariables.CategoryArray5[StaticVariables.CurrentLevel - 1] < StarsValue) {
                StaticVariables.CategoryArray5[StaticVariables.CurrentLevel - 1] = StarsValue;
                PlayerPrefsX.SetIntArray("Catergory5", StaticVariables.CategoryArray5);
            }
        }
    }
    /// <summary>
    /// Unlocks the next level of the current category, or on level 10 marks the category done.
    /// Because CategoryNUnlock is indexed from 0, writing index CurrentLevel unlocks level
    /// CurrentLevel + 1: finishing level 4 sets index 4, which is level 5.
    /// </summary>
    void UnlockLevels(){
		if (StaticVariables.CatergorySelect == 1) {
			if (StaticVariables.CurrentLevel <= 9) {
				print ("Level Unlock:::   " + (StaticVariables.CurrentLevel + 1));
				// PlayerPrefsX saves the whole unlock array each time.
				StaticVariables.Category1Unlock [StaticVariables.CurrentLevel] = 1;
				PlayerPrefsX.SetIntArray ("Catergory1Unlock", StaticVariables.Category1Unlock);
			} else if (StaticVariables.CurrentLevel == 10) {
                // On level 10 the next category's key is set as well; category 5 only sets its
                // done key.
                PlayerPrefs.SetInt("SecondCategory", 1);
                PlayerPrefs.SetInt("Category1Done", 1);
			}
		} else if (StaticVariables.CatergorySelect == 2) {
			if (StaticVariables.CurrentLevel <= 9) {
				print ("Level Unlock:::   " + (StaticVariables.CurrentLevel));
				StaticVariables.Category2Unlock [StaticVariables.CurrentLevel] = 1;
				PlayerPrefsX.SetIntArray ("Catergory2Unlock", StaticVariables.Category2Unlock);
			} else if (StaticVariables.CurrentLevel == 10) {
                PlayerPrefs.SetInt("ThirdCategory", 1);
                PlayerPrefs.SetInt("Category2Done", 1);
			}
		} else if (StaticVariables.CatergorySelect == 3) {
			if (StaticVariables.CurrentLevel <= 9) {
				print ("Level Unlock:::   " + (StaticVariables.CurrentLevel + 1));
				StaticVariables.Category3Unlock [StaticVariables.CurrentLevel] = 1;
				PlayerPrefsX.SetIntArray ("Catergory3Unlock", StaticVariables.Category3Unlock);
			} else if (StaticVariables.CurrentLevel == 10) {
                PlayerPrefs.SetInt("FourthCategory", 1);
                PlayerPrefs.SetInt ("Category3Done", 1);
			}
        }
        else if (StaticVariables.CatergorySelect == 4)
        {
            if (StaticVariables.CurrentLevel <= 9)
            {
                print("Level Unlock:::   " + (StaticVariables.CurrentLevel + 1));
                StaticVariables.Category4Unlock[StaticVariables.CurrentLevel] = 1;
                PlayerPrefsX.SetIntArray("Catergory4Unlock", StaticVariables.Category4Unlock);
            }
            else if (StaticVariables.CurrentLevel == 10)
            {
                PlayerPrefs.SetInt("FifthCategory", 1);
                PlayerPrefs.SetInt("Category4Done", 1);
            }
        }
        else if (StaticVariables.CatergorySelect == 5)
        {
            if (StaticVariables.CurrentLevel <= 9)
            {
                print("Level Unlock:::   " + (StaticVariables.CurrentLevel + 1));
                StaticVariables.Category5Unlock[StaticVariables.CurrentLevel] = 1;
                PlayerPrefsX.SetIntArray("Catergory5Unlock", StaticVariables.Category5Unlock);
            }
            else if (StaticVariables.CurrentLevel == 10)
            {
                PlayerPrefs.SetInt("Category5Done", 1);
            }
        }
    }

    /// <summary>
    /// Brings the given panel in with a small overshoot: a TweenPosition to (0, 20) over 0.3 s,
    /// then to (0, 0) over 0.1 s. Stars then appear one every 0.3 s, each scaled up from child
    /// index k of LevelComplete with a bounce, and an interstitial ad is shown last.
    /// </summary>
    IEnumerator CompletePopupAnimation(GameObject image){
		yield return new WaitForSeconds(0.4f);
		// Dims the screen behind the panel.
		TransBG.SetActive (true);
		// A fresh TweenPosition is added for each leg and destroyed when its time is up.
		image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition> ().from = image.transform.localPosition;
		image.GetComponent<TweenPosition> ().to = new Vector3 (0, 20);
		image.GetComponent<TweenPosition> ().duration = 0.3f;
		image.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.3f);
		Destroy (image.GetComponent<TweenPosition> ());
		// Destroy takes effect at the end of the frame; waiting 0.02 s lets the old TweenPosition
		// go before the new one is added, so GetComponent below finds the new one.
		yield return new WaitForSeconds (0.02f);
	 	image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition> ().from = image.transform.localPosition;
		image.GetComponent<TweenPosition> ().to = new Vector3 (0, 0);
		image.GetComponent<TweenPosition> ().duration = 0.1f;
		image.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		Destroy (image.GetComponent<TweenPosition> ());
		yield return new WaitForSeconds (0.3f);
        // Children 0 to NoOFSTars − 1 of LevelComplete are the stars scaled in, whichever panel
        // was passed in.
        for (int k = 0; k < NoOFSTars; k++){ yield return new WaitForSeconds (0.3f);
			if (PlayerPrefs.GetInt ("Sound") == 0) {
				StarsSound.GetComponent<AudioSource> ().Play ();
			}
			// Each star scales to full size over 0.5 s with a bounce ease.
			iTween.ScaleTo(LevelComplete.transform.GetChild (k).gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.one,"easeType", iTween.EaseType.easeInBounce));
		}
		// Shown after the last star has started scaling in.
		Chartboost.showInterstitial(CBLocation.Default);
	}
	/// <summary>
	/// Panel raised when patience runs out; SaveWithCandy and GreenBarAnim both move it off screen
	/// to (−330, −800).
	/// </summary>
	public GameObject SaveMePopup;
	/// <summary>
	/// Same two-leg entrance as CompletePopupAnimation, but to x = −330. It then starts
	/// GreenBarAnim every 0.2 s as the countdown for using a candy.
	/// </summary>
	IEnumerator SavemePopupAnimation(GameObject image){
		yield return new WaitForSeconds(0.2f);
		TransBG.SetActive (true);
		image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition> ().from = image.transform.localPosition;
		image.GetComponent<TweenPosition> ().to = new Vector3 (-330, 20);
		image.GetComponent<TweenPosition> ().duration = 0.3f;
		image.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.3f);
		Destroy (image.GetComponent<TweenPosition> ());
		yield return new WaitForSeconds (0.02f);
		image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition> ().from = image.transform.localPosition;
		image.GetComponent<TweenPosition> ().to = new Vector3 (-330, 0);
		image.GetComponent<TweenPosition> ().duration = 0.1f;
		image.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		Destroy (image.GetComponent<TweenPosition> ());
		// The countdown starts only once the popup is in place.
		InvokeRepeating ("GreenBarAnim", 0.1f, 0.2f);
	}
    
	/// <summary>
	/// Countdown for the save-me popup: fills GreenBar by 0.05 every 0.2 s, so it is full after
	/// about 20 ticks, roughly 4 s. When full, it stops itself, moves the popup off screen and
	/// starts the fail panel.
	/// </summary>
	void GreenBarAnim(){
		if (GreenBar.GetComponent<UnityEngine.UI.Image>().fillAmount < 1) {
			GreenBar.GetComponent<UnityEngine.UI.Image>().fillAmount += 0.05f;
		} else if (GreenBar.GetComponent<UnityEngine.UI.Image>().fillAmount >= 1) {
			CancelInvoke ("GreenBarAnim");
			// The popup is moved off screen below rather than deactivated.
			iTween.MoveTo(SaveMePopup, iTween.Hash("position", new Vector3(-330,-800,0),
			  "time", 0.5f, "easeType", iTween.EaseType.linear,  "islocal", true));
			// The fail panel follows when the countdown ends without a candy being used.
			StartCoroutine ("FailPopupAnimation", LevelFail);
		}
	}
	public GameObject GreenBar;
	/// <summary>
	/// The save-me popup's candy choice. The popup leaves and the countdown stops first. With a
	/// customer present and a CandyN left, one candy refills the bar, restarts the patience tick
	/// and empties GreenBar; with no candy it sends "StoreAnim" and sets StoreFromSavePopup, and
	/// the patience tick is not restarted in that branch.
	/// </summary>
	public void SaveWithCandy ()
	{
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource> ().Play ();
		}
		// The popup leaves whether or not a candy is available.
		iTween.MoveTo(SaveMePopup, iTween.Hash("position", new Vector3(-330,-800,0),
			"time", 0.5f, "easeType", iTween.EaseType.linear,  "islocal", true));
		CancelInvoke ("GreenBarAnim");
        // The background is undimmed in every branch.
        TransBG.SetActive(false);
		// With no customer, the popup is dismissed and nothing else happens.
		if (NextNEwCustomer) {
			print ("Candies Before: "+PlayerPrefs.GetInt ("Candy"+StaticVariables.CatergorySelect));
			if (PlayerPrefs.GetInt ("Candy"+StaticVariables.CatergorySelect) > 0) {
				PlayerPrefs.SetInt ("Candy"+StaticVariables.CatergorySelect, PlayerPrefs.GetInt ("Candy"+StaticVariables.CatergorySelect) - 1);
                CandyTopText.GetComponent<Text>().text = PlayerPrefs.GetInt("Candy" + StaticVariables.CatergorySelect).ToString();
                print ("Candies After: "+PlayerPrefs.GetInt ("Candy"+StaticVariables.CatergorySelect));
				NextNEwCustomer.transform.GetChild (1).GetComponent<Image> ().fillAmount =1;
				NextNEwCustomer.transform.GetChild (1).GetComponent<Image> ().color = Color.green;
				// Restarts the tick that CustomerDuration cancelled when it opened the popup.
				InvokeRepeating ("CustomerDuration", 0.1f, 1);
				CancelInvoke ("GreenBarAnim");
				// Emptied so the next save-me countdown starts from zero.
				GreenBar.GetComponent<UnityEngine.UI.Image>().fillAmount = 0;
			} else {
				// The flag marks that the store was requested from the save-me popup.
				GOBJ.SendMessage("StoreAnim");
				StaticVariables.StoreFromSavePopup = true;
			}
		}
	}
	/// <summary>
	/// Same two-leg entrance to (0, 20) and then (0, 0) as the complete panel.
	/// </summary>
	IEnumerator FailPopupAnimation(GameObject image){
		yield return new WaitForSeconds(0.4f);
		// Dims the screen behind the fail panel.
		TransBG.SetActive (true);
        image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition> ().from = image.transform.localPosition;
		image.GetComponent<TweenPosition> ().to = new Vector3 (0, 20);
		image.GetComponent<TweenPosition> ().duration = 0.3f;
		image.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.3f);
		Destroy (image.GetComponent<TweenPosition> ());
		yield return new WaitForSeconds (0.02f);
		image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition> ().from = image.transform.localPosition;
		image.GetComponent<TweenPosition> ().to = new Vector3 (0, 0);
		image.GetComponent<TweenPosition> ().duration = 0.1f;
		image.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		Destroy (image.GetComponent<TweenPosition> ());
        // The fail panel freezes time, last, because WaitForSeconds counts scaled time.
        Time.timeScale = 0;
	}
    /// <summary>
    /// Returns an item number from 1 to 8 that differs from the current RandomItem, rerolling by
    /// recursion on a repeat. With eight values each roll repeats with chance 1/8, so deep
    /// recursion is rare.
    /// </summary>
    int NewRandomItem()
    {
		int Itemrandom = Random.Range (1, 9);
		if (StaticVariables.RandomItem != Itemrandom) {
			return Itemrandom;
		} else {
			return NewRandomItem ();
		}
    }
    /// <summary>
    /// Same as NewRandomItem, over 1 to 16.
    /// </summary>
    int NewRandomItem2()
    {
        int Itemrandom = Random.Range(1, 17);
        if (StaticVariables.RandomItem != Itemrandom)
        {
            return Itemrandom;
        }
        else if (StaticVariables.RandomItem == Itemrandom)
        {
            return NewRandomItem2();
        }
        return 0;
    }
    /// <summary>
    /// Returns a customer number from 1 to 4 other than the current RandomCustomer, rerolling on a
    /// repeat; each roll repeats with chance 1/4.
    /// </summary>
    int NewCustomer()
    {
        int CustomerR = Random.Range(1, 5);
        if (StaticVariables.RandomCustomer != CustomerR)
        {
            return CustomerR;
        }
        else if (StaticVariables.RandomCustomer == CustomerR)
        {
            return NewCustomer();
        }
        return 0;
    }
    /// <summary>
    /// Clears the keypad entry and the wrong-amount message, unlocks the keys and re-places the
    /// hint. It also locks the Total key, so in the cash step the full amount must be typed again
    /// before TotalButton can be pressed.
    /// </summary>
    public void ClearButton()
    {
        DotFactor = 1;
        TotalCount = 0;
        DotUse = false;
        TotalDigitsInput = 0;
        // Hiding the message lets PlusButton accept presses again.
        WrongAmountText.SetActive(false);
        TextObj.GetComponent<UnityEngine.UI.Text>().text = TotalCount.ToString();
        TotalButtonObj.GetComponent<Button>().interactable = false;
        ResetButtonTouch();
    }

    /// <summary>
    /// In keypad mode only, puts HintObj on the key for the first character of the current target:
    /// the item's price string before the customer is tapped, or CustomerHave afterwards. The keys
    /// form a 3 × 3 grid with columns at x = −55, 15, 85 and rows at y = −50 for 1–3, 0 for 4–6 and
    /// 50 for 7–9. A price "12.5" starts with '1' and puts the hint at (−55, −50).
    /// </summary>
    public void HintPositionFindAndSet()
    {
        // Barcode mode (BarCodeN 1) leaves the hint where it is.
        if (StaticVariables.CatergorySelect == 1) {
			if (PlayerPrefs.GetInt ("BarCode1") == 0) {
				if (!StaticVariables.CustomerEntertained) {
					if (StaticVariables.RandomGroupItem == 1) {
						// The price string holds the same value as ItemsPrice1 at the same index;
						// its first character picks the key.
						string p = StaticVariables.ItemsPriceList1 [StaticVariables.RandomItem - 1];
						// A first character outside 1–9 leaves the hint unmoved.
						if (p [0] == '1') {
							HintObj.transform.localPosition = new Vector2 (-55, -50);
						} else if (p [0] == '2') {
							HintObj.transform.localPosition = new Vector2 (15, -50);
						} else if (p [0] == '3') {
							HintObj.transform.localPosition = new Vector2 (85, -50);
						} else if (p [0] == '4') {
							HintObj.transform.localPosition = new Vector2 (-55, 0);
						} else if (p [0] == '5') {
							HintObj.transform.localPosition = new Vector2 (15, 0);
						} else if (p [0] == '6') {
							HintObj.transform.localPosition = new Vector2 (85, 0);
						} else if (p [0] == '7') {
							HintObj.transform.localPosition = new Vector2 (-55, 50);
						} else if (p [0] == '8') {
							HintObj.transform.localPosition = new Vector2 (15, 50);
						} else if (p [0] == '9') {
							HintObj.transform.localPosition = new Vector2 (85, 50);
						}
					} else if (StaticVariables.RandomGroupItem == 2) {
						string p = StaticVariables.ItemsPriceList2 [StaticVariables.RandomItem - 1];
						if (p [0] == '1') {
							HintObj.transform.localPosition = new Vector2 (-55, -50);
						} else if (p [0] == '2') {
							HintObj.transform.localPosition = new Vector2 (15, -50);
						} else if (p [0] == '3') {
							HintObj.transform.localPosition = new Vector2 (85, -50);
						} else if (p [0] == '4') {
							HintObj.transform.localPosition = new Vector2 (-55, 0);
						} else if (p [0] == '5') {
							HintObj.transform.localPosition = new Vector2 (15, 0);
						} else if (p [0] == '6') {
							HintObj.transform.localPosition = new Vector2 (85, 0);
						} else if (p [0] == '7') {
							HintObj.transform.localPosition = new Vector2 (-55, 50);
						} else if (p [0] == '8') {
							HintObj.transform.localPosition = new Vector2 (15, 50);
						} else if (p [0] == '9') {
							HintObj.transform.localPosition = new Vector2 (85, 50);
						}
					}
				} else {
					// CustomerHave formats whole values without decimals, so 20 becomes "20" and
					// the hint goes to key 2.
					string p = CustomerHave.ToString ();
					if (p [0] == '1') {
						HintObj.transform.localPosition = new Vector2 (-55, -50);
					} else if (p [0] == '2') {
						HintObj.transform.localPosition = new Vector2 (15, -50);
					} else if (p [0] == '3') {
						HintObj.transform.localPosition = new Vector2 (85, -50);
					} else if (p [0] == '4') {
						HintObj.transform.localPosition = new Vector2 (-55, 0);
					} else if (p [0] == '5') {
						HintObj.transform.localPosition = new Vector2 (15, 0);
					} else if (p [0] == '6') {
						HintObj.transform.localPosition = new Vector2 (85, 0);
					} else if (p [0] == '7') {
						HintObj.transform.localPosition = new Vector2 (-55, 50);
					} else if (p [0] == '8') {
						HintObj.transform.localPosition = new Vector2 (15, 50);
					} else if (p [0] == '9') {
						HintObj.transform.localPosition = new Vector2 (85, 50);
					}
					
				}
			}
		} else if (StaticVariables.CatergorySelect == 2) {
			if (PlayerPrefs.GetInt ("BarCode2") == 0) {
				if (!StaticVariables.CustomerEntertained) {
					string p = StaticVariables.ItemsPriceListForFood [StaticVariables.RandomItem - 1];

					if (p [0] == '1') {
						HintObj.transform.localPosition = new Vector2 (-55, -50);
					} else if (p [0] == '2') {
						HintObj.transform.localPosition = new Vector2 (15, -50);
					} else if (p [0] == '3') {
						HintObj.transform.localPosition = new Vector2 (85, -50);
					} else if (p [0] == '4') {
						HintObj.transform.localPosition = new Vector2 (-55, 0);
					} else if (p [0] == '5') {
						HintObj.transform.localPosition = new Vector2 (15, 0);
					} else if (p [0] == '6') {
						HintObj.transform.localPosition = new Vector2 (85, 0);
					} else if (p [0] == '7') {
						HintObj.transform.localPosition = new Vector2 (-55, 50);
					} else if (p [0] == '8') {
						HintObj.transform.localPosition = new Vector2 (15, 50);
					} else if (p [0] == '9') {
						HintObj.transform.localPosition = new Vector2 (85, 50);
					}
				} else {
					string p = CustomerHave.ToString ();
					if (p [0] == '1') {
						HintObj.transform.localPosition = new Vector2 (-55, -50);
					} else if (p [0] == '2') {
						HintObj.transform.localPosition = new Vector2 (15, -50);
					} else if (p [0] == '3') {
						HintObj.transform.localPosition = new Vector2 (85, -50);
					} else if (p [0] == '4') {
						HintObj.transform.localPosition = new Vector2 (-55, 0);
					} else if (p [0] == '5') {
						HintObj.transform.localPosition = new Vector2 (15, 0);
					} else if (p [0] == '6') {
						HintObj.transform.localPosition = new Vector2 (85, 0);
					} else if (p [0] == '7') {
						HintObj.transform.localPosition = new Vector2 (-55, 50);
					} else if (p [0] == '8') {
						HintObj.transform.localPosition = new Vector2 (15, 50);
					} else if (p [0] == '9') {
						HintObj.transform.localPosition = new Vector2 (85, 50);
					}
				}
			}
		} else if (StaticVariables.CatergorySelect == 3) {

			if (PlayerPrefs.GetInt ("BarCode3") == 0) {
				if (!StaticVariables.CustomerEntertained) {
					string p = StaticVariables.ItemsPriceListForGrocery [StaticVariables.RandomItem - 1];

					if (p [0] == '1') {
						HintObj.transform.localPosition = new Vector2 (-55, -50);
					} else if (p [0] == '2') {
						HintObj.transform.localPosition = new Vector2 (15, -50);
					} else if (p [0] == '3') {
						HintObj.transform.localPosition = new Vector2 (85, -50);
					} else if (p [0] == '4') {
						HintObj.transform.localPosition = new Vector2 (-55, 0);
					} else if (p [0] == '5') {
						HintObj.transform.localPosition = new Vector2 (15, 0);
					} else if (p [0] == '6') {
						HintObj.transform.localPosition = new Vector2 (85, 0);
					} else if (p [0] == '7') {
						HintObj.transform.localPosition = new Vector2 (-55, 50);
					} else if (p [0] == '8') {
						HintObj.transform.localPosition = new Vector2 (15, 50);
					} else if (p [0] == '9') {
						HintObj.transform.localPosition = new Vector2 (85, 50);
					}
				} else {
					string p = CustomerHave.ToString ();
					if (p [0] == '1') {
						HintObj.transform.localPosition = new Vector2 (-55, -50);
					} else if (p [0] == '2') {
						HintObj.transform.localPosition = new Vector2 (15, -50);
					} else if (p [0] == '3') {
						HintObj.transform.localPosition = new Vector2 (85, -50);
					} else if (p [0] == '4') {
						HintObj.transform.localPosition = new Vector2 (-55, 0);
					} else if (p [0] == '5') {
						HintObj.transform.localPosition = new Vector2 (15, 0);
					} else if (p [0] == '6') {
						HintObj.transform.localPosition = new Vector2 (85, 0);
					} else if (p [0] == '7') {
						HintObj.transform.localPosition = new Vector2 (-55, 50);
					} else if (p [0] == '8') {
						HintObj.transform.localPosition = new Vector2 (15, 50);
					} else if (p [0] == '9') {
						HintObj.transform.localPosition = new Vector2 (85, 50);
					}
				}
			}
        }
        else if (StaticVariables.CatergorySelect == 4)
        {
            if (PlayerPrefs.GetInt("BarCode4") == 0)
            {
                if (!StaticVariables.CustomerEntertained)
                {
                    string p = StaticVariables.ItemsPriceListForCandies[StaticVariables.RandomItem - 1];

                    if (p[0] == '1')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, -50);
                    }
                    else if (p[0] == '2')
                    {
                        HintObj.transform.localPosition = new Vector2(15, -50);
                    }
                    else if (p[0] == '3')
                    {
                        HintObj.transform.localPosition = new Vector2(85, -50);
                    }
                    else if (p[0] == '4')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, 0);
                    }
                    else if (p[0] == '5')
                    {
                        HintObj.transform.localPosition = new Vector2(15, 0);
                    }
                    else if (p[0] == '6')
                    {
                        HintObj.transform.localPosition = new Vector2(85, 0);
                    }
                    else if (p[0] == '7')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, 50);
                    }
                    else if (p[0] == '8')
                    {
                        HintObj.transform.localPosition = new Vector2(15, 50);
                    }
                    else if (p[0] == '9')
                    {
                        HintObj.transform.localPosition = new Vector2(85, 50);
                    }
                }
                else
                {
                    string p = CustomerHave.ToString();
                    if (p[0] == '1')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, -50);
                    }
                    else if (p[0] == '2')
                    {
                        HintObj.transform.localPosition = new Vector2(15, -50);
                    }
                    else if (p[0] == '3')
                    {
                        HintObj.transform.localPosition = new Vector2(85, -50);
                    }
                    else if (p[0] == '4')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, 0);
                    }
                    else if (p[0] == '5')
                    {
                        HintObj.transform.localPosition = new Vector2(15, 0);
                    }
                    else if (p[0] == '6')
                    {
                        HintObj.transform.localPosition = new Vector2(85, 0);
                    }
                    else if (p[0] == '7')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, 50);
                    }
                    else if (p[0] == '8')
                    {
                        HintObj.transform.localPosition = new Vector2(15, 50);
                    }
                    else if (p[0] == '9')
                    {
                        HintObj.transform.localPosition = new Vector2(85, 50);
                    }
                }
            }
        }
        else if (StaticVariables.CatergorySelect == 5)
        {
            if (PlayerPrefs.GetInt("BarCode5") == 0)
            {
                if (!StaticVariables.CustomerEntertained)
                {
                    string p = StaticVariables.ItemsPriceListForElectronics[StaticVariables.RandomItem - 1];

                    if (p[0] == '1')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, -50);
                    }
                    else if (p[0] == '2')
                    {
                        HintObj.transform.localPosition = new Vector2(15, -50);
                    }
                    else if (p[0] == '3')
                    {
                        HintObj.transform.localPosition = new Vector2(85, -50);
                    }
                    else if (p[0] == '4')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, 0);
                    }
                    else if (p[0] == '5')
                    {
                        HintObj.transform.localPosition = new Vector2(15, 0);
                    }
                    else if (p[0] == '6')
                    {
                        HintObj.transform.localPosition = new Vector2(85, 0);
                    }
                    else if (p[0] == '7')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, 50);
                    }
                    else if (p[0] == '8')
                    {
                        HintObj.transform.localPosition = new Vector2(15, 50);
                    }
                    else if (p[0] == '9')
                    {
                        HintObj.transform.localPosition = new Vector2(85, 50);
                    }
                }
                else
                {
                    string p = CustomerHave.ToString();
                    if (p[0] == '1')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, -50);
                    }
                    else if (p[0] == '2')
                    {
                        HintObj.transform.localPosition = new Vector2(15, -50);
                    }
                    else if (p[0] == '3')
                    {
                        HintObj.transform.localPosition = new Vector2(85, -50);
                    }
                    else if (p[0] == '4')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, 0);
                    }
                    else if (p[0] == '5')
                    {
                        HintObj.transform.localPosition = new Vector2(15, 0);
                    }
                    else if (p[0] == '6')
                    {
                        HintObj.transform.localPosition = new Vector2(85, 0);
                    }
                    else if (p[0] == '7')
                    {
                        HintObj.transform.localPosition = new Vector2(-55, 50);
                    }
                    else if (p[0] == '8')
                    {
                        HintObj.transform.localPosition = new Vector2(15, 50);
                    }
                    else if (p[0] == '9')
                    {
                        HintObj.transform.localPosition = new Vector2(85, 50);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Character expected after the one just typed; it is kept between calls.
    /// </summary>
    string newString;
    /// <summary>
    /// Checks the last typed character against the target string at position TotalDigitsInput and
    /// moves the hint to the key for the next character. The target is the price string before the
    /// customer is tapped and CustomerHave's digits afterwards. A wrong character, or one past the
    /// end, puts the hint at (15, −165), shows WrongAmountText, which blocks PlusButton until
    /// ClearButton, and plays WrongPress.
    /// </summary>
    public void IsCheckInputAndSetHint(string inputStr)
    {
        if (StaticVariables.CatergorySelect == 1) {
				if (!StaticVariables.CustomerEntertained) {
					if (StaticVariables.RandomGroupItem == 1) {
						string p = StaticVariables.ItemsPriceList1 [StaticVariables.RandomItem - 1];
						// Typing past the end of the string counts as wrong, for example a fourth
						// key for the price "2.5".
						if (p.Length >= TotalDigitsInput) {
							// Trace for "12.5": '1' makes the next character "2", hint at (15,
							// −50); '2' makes it ".", hint at (15, −110); '.' makes it "5", hint
							// at (15, 0); '5' is the last character and 12.5 equals the table
							// value, so the hint goes to (85, −110).
							string strr = p.Substring (TotalDigitsInput - 1, 1);
							print ("Matching" + strr + "input:" + inputStr);
							if (strr == inputStr) {
								// newString is only updated when a next character exists; at the
								// last character it keeps the previous one.
								if (p.Length > TotalDigitsInput) {
									newString = p.Substring (TotalDigitsInput, 1);
								}
								// The complete-entry position needs both the full length and the
								// numeric value to match the table.
								if (p.Length == TotalDigitsInput && StaticVariables.ItemsPrice1 [StaticVariables.RandomItem - 1] == TotalCount) {
									HintObj.transform.localPosition = new Vector2 (85, -110);
								}
                                else if (newString == "1")
                                {
									HintObj.transform.localPosition = new Vector2 (-55, -50);
								} else if (newString == "2") {
									HintObj.transform.localPosition = new Vector2 (15, -50);
								} else if (newString == "3") {
									HintObj.transform.localPosition = new Vector2 (85, -50);
								} else if (newString == "4") {
									HintObj.transform.localPosition = new Vector2 (-55, 0);
								} else if (newString == "5") {
									HintObj.transform.localPosition = new Vector2 (15, 0);
								} else if (newString == "6") {
									HintObj.transform.localPosition = new Vector2 (85, 0);
								} else if (newString == "7") {
									HintObj.transform.localPosition = new Vector2 (-55, 50);
								} else if (newString == "8") {
									HintObj.transform.localPosition = new Vector2 (15, 50);
								} else if (newString == "9") {
									HintObj.transform.localPosition = new Vector2 (85, 50);
								} else if (newString == ".") {
									// The dot key sits at (15, −110) and 0 at (−55, −110), in the
									// row under the digits.
									HintObj.transform.localPosition = new Vector2 (15, -110);
								} else if (newString == "0") {
									HintObj.transform.localPosition = new Vector2 (-55, -110);
								}
							} else {
								// (15, −165) is the hint position used for every wrong entry.
								HintObj.transform.localPosition = new Vector2 (15, -165);
								WrongAmountText.SetActive (true);
								WrongPress.GetComponent<AudioSource> ().Play ();
							}
						} else {
							HintObj.transform.localPosition = new Vector2 (15, -165);
							WrongAmountText.SetActive (true);
							WrongPress.GetComponent<AudioSource> ().Play ();
						}
					} else if (StaticVariables.RandomGroupItem == 2) {
						string p = StaticVariables.ItemsPriceList2 [StaticVariables.RandomItem - 1];
						if (p.Length >= TotalDigitsInput) {
							string strr = p.Substring (TotalDigitsInput - 1, 1);
							if (strr == inputStr) {
								if (p.Length > TotalDigitsInput) {
									newString = p.Substring (TotalDigitsInput, 1);
								}
								if (p.Length == TotalDigitsInput && StaticVariables.ItemsPrice2 [StaticVariables.RandomItem - 1] == TotalCount) {
									HintObj.transform.localPosition = new Vector2 (85, -110);
								} else if (newString == "1") {
									HintObj.transform.localPosition = new Vector2 (-55, -50);
								} else if (newString == "2") {
									HintObj.transform.localPosition = new Vector2 (15, -50);
								} else if (newString == "3") {
									HintObj.transform.localPosition = new Vector2 (85, -50);
								} else if (newString == "4") {
									HintObj.transform.localPosition = new Vector2 (-55, 0);
								} else if (newString == "5") {
									HintObj.transform.localPosition = new Vector2 (15, 0);
								} else if (newString == "6") {
									HintObj.transform.localPosition = new Vector2 (85, 0);
								} else if (newString == "7") {
									HintObj.transform.localPosition = new Vector2 (-55, 50);
								} else if (newString == "8") {
									HintObj.transform.localPosition = new Vector2 (15, 50);
								} else if (newString == "9") {
									HintObj.transform.localPosition = new Vector2 (85, 50);
								} else if (newString == ".") {
									HintObj.transform.localPosition = new Vector2 (15, -110);
								} else if (newString == "0") {
									HintObj.transform.localPosition = new Vector2 (-55, -110);
								}
							} else {
								HintObj.transform.localPosition = new Vector2 (15, -165);
								WrongAmountText.SetActive (true);
								WrongPress.GetComponent<AudioSource> ().Play ();
							}
						} else {
							HintObj.transform.localPosition = new Vector2 (15, -165);
							WrongAmountText.SetActive (true);
							WrongPress.GetComponent<AudioSource> ().Play ();
						}
					} else {
						// A RandomGroupItem other than 1 or 2 makes every key count as wrong.
						HintObj.transform.localPosition = new Vector2 (15, -165);
						WrongAmountText.SetActive (true);
						WrongPress.GetComponent<AudioSource> ().Play ();
					}
				} else {
					// Cash step: the target is the note value, for example "15" for a CustomerHave
					// of 15.
					string p = CustomerHave.ToString ();
					if (p.Length >= TotalDigitsInput) {
						string strr = p.Substring (TotalDigitsInput - 1, 1);
						if (strr == inputStr) {
							if (p.Length > TotalDigitsInput) {
								newString = p.Substring (TotalDigitsInput, 1);
							}
							// Full cash amount typed: the keys lock, the entry resets, Total is
							// enabled and the hint points at (155, −165). PlusButton is disabled
							// so the amount is not added to the bill.
							if (p.Length == TotalDigitsInput && CustomerHave == TotalCount) {
								HintObj.transform.localPosition = new Vector2 (85, -110);
								Button0.GetComponent<Button> ().interactable = false;
								Button1.GetComponent<Button> ().interactable = false;
								Button2.GetComponent<Button> ().interactable = false;
								Button3.GetComponent<Button> ().interactable = false;
								Button4.GetComponent<Button> ().interactable = false;
								Button5.GetComponent<Button> ().interactable = false;
								Button6.GetComponent<Button> ().interactable = false;
								Button7.GetComponent<Button> ().interactable = false;
								Button8.GetComponent<Button> ().interactable = false;
								Button9.GetComponent<Button> ().interactable = false;
								ButtonDot.GetComponent<Button> ().interactable = false;
								DotFactor = 1;
								TotalCount = 0;
								DotUse = false;
								TotalDigitsInput = 0;
								TotalButtonObj.GetComponent<Button> ().interactable = true;
								if (StaticVariables.CurrentLevel < 3) {
									HintObj.SetActive (true);
								}
								HintObj.transform.localPosition = new Vector2 (155, -165);
								// Stays false until TotalButton sets it back.
								plusButtonTouchEnable = false;
							} else if (newString == "1") {
								HintObj.transform.localPosition = new Vector2 (-55, -50);
							} else if (newString == "2") {
								HintObj.transform.localPosition = new Vector2 (15, -50);
							} else if (newString == "3") {
								HintObj.transform.localPosition = new Vector2 (85, -50);
							} else if (newString == "4") {
								HintObj.transform.localPosition = new Vector2 (-55, 0);
							} else if (newString == "5") {
								HintObj.transform.localPosition = new Vector2 (15, 0);
							} else if (newString == "6") {
								HintObj.transform.localPosition = new Vector2 (85, 0);
							} else if (newString == "7") {
								HintObj.transform.localPosition = new Vector2 (-55, 50);
							} else if (newString == "8") {
								HintObj.transform.localPosition = new Vector2 (15, 50);
							} else if (newString == "9") {
								HintObj.transform.localPosition = new Vector2 (85, 50);
							} else if (newString == ".") {
								HintObj.transform.localPosition = new Vector2 (15, -110);
							} else if (newString == "0") {
								HintObj.transform.localPosition = new Vector2 (-55, -110);
							}
						} else {
							HintObj.transform.localPosition = new Vector2 (15, -165);
							WrongAmountText.SetActive (true);
							WrongPress.GetComponent<AudioSource> ().Play ();
						}
					} else {
						HintObj.transform.localPosition = new Vector2 (15, -165);
						WrongAmountText.SetActive (true);
						WrongPress.GetComponent<AudioSource> ().Play ();
					}
				}
		} else if (StaticVariables.CatergorySelect == 2) {
				// Categories 2 to 5 repeat the category 1 logic, each with its own single price
				// string table.
				if (!StaticVariables.CustomerEntertained) {
					string p = StaticVariables.ItemsPriceListForFood [StaticVariables.RandomItem - 1];
					if (p.Length >= TotalDigitsInput) {
						string strr = p.Substring (TotalDigitsInput - 1, 1);
						if (strr == inputStr) {
							if (p.Length > TotalDigitsInput) {
								newString = p.Substring (TotalDigitsInput, 1);
							}
							// As in category 1, full length and equal value give the
							// complete-entry position.
							if (p.Length == TotalDigitsInput && StaticVariables.ItemsPriceForFood [StaticVariables.RandomItem - 1] == TotalCount) {
								HintObj.transform.localPosition = new Vector2 (85, -110);
							} else if (newString == "1") {
								HintObj.transform.localPosition = new Vector2 (-55, -50);
							} else if (newString == "2") {
								HintObj.transform.localPosition = new Vector2 (15, -50);
							} else if (newString == "3") {
								HintObj.transform.localPosition = new Vector2 (85, -50);
							} else if (newString == "4") {
								HintObj.transform.localPosition = new Vector2 (-55, 0);
							} else if (newString == "5") {
								HintObj.transform.localPosition = new Vector2 (15, 0);
							} else if (newString == "6") {
								HintObj.transform.localPosition = new Vector2 (85, 0);
							} else if (newString == "7") {
								HintObj.transform.localPosition = new Vector2 (-55, 50);
							} else if (newString == "8") {
								HintObj.transform.localPosition = new Vector2 (15, 50);
							} else if (newString == "9") {
								HintObj.transform.localPosition = new Vector2 (85, 50);
							} else if (newString == ".") {
								HintObj.transform.localPosition = new Vector2 (15, -110);
							} else if (newString == "0") {
								HintObj.transform.localPosition = new Vector2 (-55, -110);
							}
						} else {
							HintObj.transform.localPosition = new Vector2 (15, -165);
							WrongAmountText.SetActive (true);
							WrongPress.GetComponent<AudioSource> ().Play ();
						}
					} else {
						HintObj.transform.localPosition = new Vector2 (15, -165);
						WrongAmountText.SetActive (true);
						WrongPress.GetComponent<AudioSource> ().Play ();
					}
				} else {
					string p = CustomerHave.ToString ();
					if (p.Length >= TotalDigitsInput) {
						string strr = p.Substring (TotalDigitsInput - 1, 1);
						if (strr == inputStr) {
							if (p.Length > TotalDigitsInput) {
								newString = p.Substring (TotalDigitsInput, 1);
							}
							if (p.Length == TotalDigitsInput && CustomerHave == TotalCount) {
								HintObj.transform.localPosition = new Vector2 (85, -110);
								Button0.GetComponent<Button> ().interactable = false;
								Button1.GetComponent<Button> ().interactable = false;
								Button2.GetComponent<Button> ().interactable = false;
								Button3.GetComponent<Button> ().interactable = false;
								Button4.GetComponent<Button> ().interactable = false;
								Button5.GetComponent<Button> ().interactable = false;
								Button6.GetComponent<Button> ().interactable = false;
								Button7.GetComponent<Button> ().interactable = false;
								Button8.GetComponent<Button> ().interactable = false;
								Button9.GetComponent<Button> ().interactable = false;
								ButtonDot.GetComponent<Button> ().interactable = false;
								DotFactor = 1;
								TotalCount = 0;
								DotUse = false;
								TotalDigitsInput = 0;
								TotalButtonObj.GetComponent<Button> ().interactable = true;
								if (StaticVariables.CurrentLevel < 3) {
									HintObj.SetActive (true);
								}
								HintObj.transform.localPosition = new Vector2 (155, -165);
								plusButtonTouchEnable = false;
							} else if (newString == "1") {
								HintObj.transform.localPosition = new Vector2 (-55, -50);
							} else if (newString == "2") {
								HintObj.transform.localPosition = new Vector2 (15, -50);
							} else if (newString == "3") {
								HintObj.transform.localPosition = new Vector2 (85, -50);
							} else if (newString == "4") {
								HintObj.transform.localPosition = new Vector2 (-55, 0);
							} else if (newString == "5") {
								HintObj.transform.localPosition = new Vector2 (15, 0);
							} else if (newString == "6") {
								HintObj.transform.localPosition = new Vector2 (85, 0);
							} else if (newString == "7") {
								HintObj.transform.localPosition = new Vector2 (-55, 50);
							} else if (newString == "8") {
								HintObj.transform.localPosition = new Vector2 (15, 50);
							} else if (newString == "9") {
								HintObj.transform.localPosition = new Vector2 (85, 50);
							} else if (newString == ".") {
								HintObj.transform.localPosition = new Vector2 (15, -110);
							} else if (newString == "0") {
								HintObj.transform.localPosition = new Vector2 (-55, -110);
							}
						} else {
							HintObj.transform.localPosition = new Vector2 (15, -165);
							WrongAmountText.SetActive (true);
							WrongPress.GetComponent<AudioSource> ().Play ();
						}
					} else {
						HintObj.transform.localPosition = new Vector2 (15, -165);
						WrongAmountText.SetActive (true);
						WrongPress.GetComponent<AudioSource> ().Play ();
					}
				}
		} else if (StaticVariables.CatergorySelect == 3) {
				if (!StaticVariables.CustomerEntertained) {
					string p = StaticVariables.ItemsPriceListForGrocery [StaticVariables.RandomItem - 1];
					if (p.Length >= TotalDigitsInput) {
						string strr = p.Substring (TotalDigitsInput - 1, 1);
						if (strr == inputStr) {
							if (p.Length > TotalDigitsInput) {
								newString = p.Substring (TotalDigitsInput, 1);
							}
					
							if (p.Length == TotalDigitsInput && StaticVariables.ItemsPriceForGrocery [StaticVariables.RandomItem - 1] == TotalCount) {
								HintObj.transform.localPosition = new Vector2 (85, -110);

							} else if (newString == "1") {
								HintObj.transform.localPosition = new Vector2 (-55, -50);
							} else if (newString == "2") {
								HintObj.transform.localPosition = new Vector2 (15, -50);
							} else if (newString == "3") {
								HintObj.transform.localPosition = new Vector2 (85, -50);
							} else if (newString == "4") {
								HintObj.transform.localPosition = new Vector2 (-55, 0);
							} else if (newString == "5") {
								HintObj.transform.localPosition = new Vector2 (15, 0);
							} else if (newString == "6") {
								HintObj.transform.localPosition = new Vector2 (85, 0);
							} else if (newString == "7") {
								HintObj.transform.localPosition = new Vector2 (-55, 50);
							} else if (newString == "8") {
								HintObj.transform.localPosition = new Vector2 (15, 50);
							} else if (newString == "9") {
								HintObj.transform.localPosition = new Vector2 (85, 50);
							} else if (newString == ".") {
								HintObj.transform.localPosition = new Vector2 (15, -110);
							} else if (newString == "0") {
								HintObj.transform.localPosition = new Vector2 (-55, -110);
							}
						} else {
							HintObj.transform.localPosition = new Vector2 (15, -165);
							WrongAmountText.SetActive (true);
							WrongPress.GetComponent<AudioSource> ().Play ();
						}
					} else {
						HintObj.transform.localPosition = new Vector2 (15, -165);
						WrongAmountText.SetActive (true);
						WrongPress.GetComponent<AudioSource> ().Play ();
					}
				} else {
					string p = CustomerHave.ToString ();
					if (p.Length >= TotalDigitsInput) {
						string strr = p.Substring (TotalDigitsInput - 1, 1);
						if (strr == inputStr) {
							if (p.Length > TotalDigitsInput) {
								newString = p.Substring (TotalDigitsInput, 1);
							}
							if (p.Length == TotalDigitsInput && CustomerHave == TotalCount) {
								HintObj.transform.localPosition = new Vector2 (85, -110);
								Button0.GetComponent<Button> ().interactable = false;
								Button1.GetComponent<Button> ().interactable = false;
								Button2.GetComponent<Button> ().interactable = false;
								Button3.GetComponent<Button> ().interactable = false;
								Button4.GetComponent<Button> ().interactable = false;
								Button5.GetComponent<Button> ().interactable = false;
								Button6.GetComponent<Button> ().interactable = false;
								Button7.GetComponent<Button> ().interactable = false;
								Button8.GetComponent<Button> ().interactable = false;
								Button9.GetComponent<Button> ().interactable = false;
								ButtonDot.GetComponent<Button> ().interactable = false;
								DotFactor = 1;
								TotalCount = 0;
								DotUse = false;
								TotalDigitsInput = 0;
								TotalButtonObj.GetComponent<Button> ().interactable = true;
								if (StaticVariables.CurrentLevel < 3) {
									HintObj.SetActive (true);
								}
								HintObj.transform.localPosition = new Vector2 (155, -165);
								plusButtonTouchEnable = false;
							} else if (newString == "1") {
								HintObj.transform.localPosition = new Vector2 (-55, -50);
							} else if (newString == "2") {
								HintObj.transform.localPosition = new Vector2 (15, -50);
							} else if (newString == "3") {
								HintObj.transform.localPosition = new Vector2 (85, -50);
							} else if (newString == "4") {
								HintObj.transform.localPosition = new Vector2 (-55, 0);
							} else if (newString == "5") {
								HintObj.transform.localPosition = new Vector2 (15, 0);
							} else if (newString == "6") {
								HintObj.transform.localPosition = new Vector2 (85, 0);
							} else if (newString == "7") {
								HintObj.transform.localPosition = new Vector2 (-55, 50);
							} else if (newString == "8") {
								HintObj.transform.localPosition = new Vector2 (15, 50);
							} else if (newString == "9") {
								HintObj.transform.localPosition = new Vector2 (85, 50);
							} else if (newString == ".") {
								HintObj.transform.localPosition = new Vector2 (15, -110);
							} else if (newString == "0") {
								HintObj.transform.localPosition = new Vector2 (-55, -110);
							}
						} else {
							HintObj.transform.localPosition = new Vector2 (15, -165);
							WrongAmountText.SetActive (true);
							WrongPress.GetComponent<AudioSource> ().Play ();
						}
					} else {
						HintObj.transform.localPosition = new Vector2 (15, -165);
						WrongAmountText.SetActive (true);
						WrongPress.GetComponent<AudioSource> ().Play ();
					}
				}
        }
        else if (StaticVariables.CatergorySelect == 4)
        {
                if (!StaticVariables.CustomerEntertained)
                {
                    string p = StaticVariables.ItemsPriceListForCandies[StaticVariables.RandomItem - 1];
                    if (p.Length >= TotalDigitsInput)
                    {
                        string strr = p.Substring(TotalDigitsInput - 1, 1);
                        if (strr == inputStr)
                        {
                            if (p.Length > TotalDigitsInput)
                            {
                                newString = p.Substring(TotalDigitsInput, 1);
                            }

                            if (p.Length == TotalDigitsInput && StaticVariables.ItemsPriceForCandies[StaticVariables.RandomItem - 1] == TotalCount)
                            {
                                HintObj.transform.localPosition = new Vector2(85, -110);

                            }
                            else if (newString == "1")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, -50);
                            }
                            else if (newString == "2")
                            {
                                HintObj.transform.localPosition = new Vector2(15, -50);
                            }
                            else if (newString == "3")
                            {
                                HintObj.transform.localPosition = new Vector2(85, -50);
                            }
                            else if (newString == "4")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, 0);
                            }
                            else if (newString == "5")
                            {
                                HintObj.transform.localPosition = new Vector2(15, 0);
                            }
                            else if (newString == "6")
                            {
                                HintObj.transform.localPosition = new Vector2(85, 0);
                            }
                            else if (newString == "7")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, 50);
                            }
                            else if (newString == "8")
                            {
                                HintObj.transform.localPosition = new Vector2(15, 50);
                            }
                            else if (newString == "9")
                            {
                                HintObj.transform.localPosition = new Vector2(85, 50);
                            }
                            else if (newString == ".")
                            {
                                HintObj.transform.localPosition = new Vector2(15, -110);
                            }
                            else if (newString == "0")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, -110);
                            }
                        }
                        else
                        {
                            HintObj.transform.localPosition = new Vector2(15, -165);
                            WrongAmountText.SetActive(true);
                            WrongPress.GetComponent<AudioSource>().Play();
                        }
                    }
                    else
                    {
                        HintObj.transform.localPosition = new Vector2(15, -165);
                        WrongAmountText.SetActive(true);
                        WrongPress.GetComponent<AudioSource>().Play();
                    }

                }
                else
                {
                    string p = CustomerHave.ToString();
                    if (p.Length >= TotalDigitsInput)
                    {
                        string strr = p.Substring(TotalDigitsInput - 1, 1);
                        if (strr == inputStr)
                        {
                            if (p.Length > TotalDigitsInput)
                            {
                                newString = p.Substring(TotalDigitsInput, 1);
                            }

                            if (p.Length == TotalDigitsInput && CustomerHave == TotalCount)
                            {
                                HintObj.transform.localPosition = new Vector2(85, -110);
                                Button0.GetComponent<Button>().interactable = false;
                                Button1.GetComponent<Button>().interactable = false;
                                Button2.GetComponent<Button>().interactable = false;
                                Button3.GetComponent<Button>().interactable = false;
                                Button4.GetComponent<Button>().interactable = false;
                                Button5.GetComponent<Button>().interactable = false;
                                Button6.GetComponent<Button>().interactable = false;
                                Button7.GetComponent<Button>().interactable = false;
                                Button8.GetComponent<Button>().interactable = false;
                                Button9.GetComponent<Button>().interactable = false;
                                ButtonDot.GetComponent<Button>().interactable = false;
                                DotFactor = 1;
                                TotalCount = 0;
                                DotUse = false;
                                TotalDigitsInput = 0;
                                TotalButtonObj.GetComponent<Button>().interactable = true;
                                if (StaticVariables.CurrentLevel < 3)
                                {
                                    HintObj.SetActive(true);
                                }
                                HintObj.transform.localPosition = new Vector2(155, -165);
                                plusButtonTouchEnable = false;
                            }
                            else if (newString == "1")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, -50);
                            }
                            else if (newString == "2")
                            {
                                HintObj.transform.localPosition = new Vector2(15, -50);
                            }
                            else if (newString == "3")
                            {
                                HintObj.transform.localPosition = new Vector2(85, -50);
                            }
                            else if (newString == "4")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, 0);
                            }
                            else if (newString == "5")
                            {
                                HintObj.transform.localPosition = new Vector2(15, 0);
                            }
                            else if (newString == "6")
                            {
                                HintObj.transform.localPosition = new Vector2(85, 0);
                            }
                            else if (newString == "7")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, 50);
                            }
                            else if (newString == "8")
                            {
                                HintObj.transform.localPosition = new Vector2(15, 50);
                            }
                            else if (newString == "9")
                            {
                                HintObj.transform.localPosition = new Vector2(85, 50);
                            }
                            else if (newString == ".")
                            {
                                HintObj.transform.localPosition = new Vector2(15, -110);
                            }
                            else if (newString == "0")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, -110);
                            }
                        }
                        else
                        {
                            HintObj.transform.localPosition = new Vector2(15, -165);
                            WrongAmountText.SetActive(true);
                            WrongPress.GetComponent<AudioSource>().Play();
                        }
                    }
                    else
                    {
                        HintObj.transform.localPosition = new Vector2(15, -165);
                        WrongAmountText.SetActive(true);
                        WrongPress.GetComponent<AudioSource>().Play();
                    }
                }
        }
        else if (StaticVariables.CatergorySelect == 5)
        {
                if (!StaticVariables.CustomerEntertained)
                {
                    string p = StaticVariables.ItemsPriceListForElectronics[StaticVariables.RandomItem - 1];
                    if (p.Length >= TotalDigitsInput)
                    {
                        string strr = p.Substring(TotalDigitsInput - 1, 1);
                        if (strr == inputStr)
                        {
                            if (p.Length > TotalDigitsInput)
                            {
                                newString = p.Substring(TotalDigitsInput, 1);
                            }

                            if (p.Length == TotalDigitsInput && StaticVariables.ItemsPriceForElectronics[StaticVariables.RandomItem - 1] == TotalCount)
                            {
                                HintObj.transform.localPosition = new Vector2(85, -110);

                            }
                            else if (newString == "1")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, -50);
                            }
                            else if (newString == "2")
                            {
                                HintObj.transform.localPosition = new Vector2(15, -50);
                            }
                            else if (newString == "3")
                            {
                                HintObj.transform.localPosition = new Vector2(85, -50);
                            }
                            else if (newString == "4")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, 0);
                            }
                            else if (newString == "5")
                            {
                                HintObj.transform.localPosition = new Vector2(15, 0);
                            }
                            else if (newString == "6")
                            {
                                HintObj.transform.localPosition = new Vector2(85, 0);
                            }
                            else if (newString == "7")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, 50);
                            }
                            else if (newString == "8")
                            {
                                HintObj.transform.localPosition = new Vector2(15, 50);
                            }
                            else if (newString == "9")
                            {
                                HintObj.transform.localPosition = new Vector2(85, 50);
                            }
                            else if (newString == ".")
                            {
                                HintObj.transform.localPosition = new Vector2(15, -110);
                            }
                            else if (newString == "0")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, -110);
                            }
                        }
                        else
                        {
                            HintObj.transform.localPosition = new Vector2(15, -165);
                            WrongAmountText.SetActive(true);
                            WrongPress.GetComponent<AudioSource>().Play();
                        }
                    }
                    else
                    {
                        HintObj.transform.localPosition = new Vector2(15, -165);
                        WrongAmountText.SetActive(true);
                        WrongPress.GetComponent<AudioSource>().Play();
                    }
                }
                else
                {
                    string p = CustomerHave.ToString();
                    if (p.Length >= TotalDigitsInput)
                    {
                        string strr = p.Substring(TotalDigitsInput - 1, 1);
                        if (strr == inputStr)
                        {
                            if (p.Length > TotalDigitsInput)
                            {
                                newString = p.Substring(TotalDigitsInput, 1);
                            }

                            if (p.Length == TotalDigitsInput && CustomerHave == TotalCount)
                            {
                                HintObj.transform.localPosition = new Vector2(85, -110);
                                Button0.GetComponent<Button>().interactable = false;
                                Button1.GetComponent<Button>().interactable = false;
                                Button2.GetComponent<Button>().interactable = false;
                                Button3.GetComponent<Button>().interactable = false;
                                Button4.GetComponent<Button>().interactable = false;
                                Button5.GetComponent<Button>().interactable = false;
                                Button6.GetComponent<Button>().interactable = false;
                                Button7.GetComponent<Button>().interactable = false;
                                Button8.GetComponent<Button>().interactable = false;
                                Button9.GetComponent<Button>().interactable = false;
                                ButtonDot.GetComponent<Button>().interactable = false;
                                DotFactor = 1;
                                TotalCount = 0;
                                DotUse = false;
                                TotalDigitsInput = 0;
                                TotalButtonObj.GetComponent<Button>().interactable = true;
                                if (StaticVariables.CurrentLevel < 3)
                                {
                                    HintObj.SetActive(true);
                                }
                                HintObj.transform.localPosition = new Vector2(155, -165);
                                plusButtonTouchEnable = false;
                            }
                            else if (newString == "1")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, -50);
                            }
                            else if (newString == "2")
                            {
                                HintObj.transform.localPosition = new Vector2(15, -50);
                            }
                            else if (newString == "3")
                            {
                                HintObj.transform.localPosition = new Vector2(85, -50);
                            }
                            else if (newString == "4")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, 0);
                            }
                            else if (newString == "5")
                            {
                                HintObj.transform.localPosition = new Vector2(15, 0);
                            }
                            else if (newString == "6")
                            {
                                HintObj.transform.localPosition = new Vector2(85, 0);
                            }
                            else if (newString == "7")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, 50);
                            }
                            else if (newString == "8")
                            {
                                HintObj.transform.localPosition = new Vector2(15, 50);
                            }
                            else if (newString == "9")
                            {
                                HintObj.transform.localPosition = new Vector2(85, 50);
                            }
                            else if (newString == ".")
                            {
                                HintObj.transform.localPosition = new Vector2(15, -110);
                            }
                            else if (newString == "0")
                            {
                                HintObj.transform.localPosition = new Vector2(-55, -110);
                            }
                        }
                        else
                        {
                            HintObj.transform.localPosition = new Vector2(15, -165);
                            WrongAmountText.SetActive(true);
                            WrongPress.GetComponent<AudioSource>().Play();
                        }
                    }
                    else
                    {
                        HintObj.transform.localPosition = new Vector2(15, -165);
                        WrongAmountText.SetActive(true);
                        WrongPress.GetComponent<AudioSource>().Play();
                    }
                }
        }
    }

    /// <summary>
    /// Two seconds after the customer is tapped in keypad cash mode, shows popup3 and unlocks the
    /// keys for typing CustomerHave.
    /// </summary>
    IEnumerator hintAndCalButtonEnable()
    {
        yield return new WaitForSeconds(2f);
        popup3.SetActive(true);
        ResetButtonTouch();
    }
    /// <summary>
    /// Starts payment when the customer is tapped. It marks the customer entertained, so hints and
    /// checks now target the payment, and branches on PaymentType. Cash picks the note the customer
    /// pays with, computes the change and animates the wallet; card moves the bill into TotalPrice
    /// and runs the card animation; phone shows the NFC phone.
    /// </summary>
    public void CustomerTap(GameObject image)
    {
		
        print("Tap Customer");
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            TapSound.GetComponent<AudioSource>().Play();
        }
        // The pointer at the customer is hidden once it is tapped.
        CustomerPoint.SetActive(false);
		// The customer button is disabled so a second tap cannot restart payment.
		image.GetComponent<Button>().interactable = false;
        StaticVariables.CustomerEntertained = true;
        // Clear is usable during payment so a wrong cash amount can be typed again.
        ClearButtonOBj.GetComponent<Button>().interactable = true;
		if (StaticVariables.PaymentType == 1) {
			popup2.SetActive (false);
			// Keypad mode bases the cash on LastCount, barcode mode on StaticVariables.TotalPrice.
			if (PlayerPrefs.GetInt ("BarCode" + StaticVariables.CatergorySelect) == 0) {
				// The wallet is activated before it is scaled and moved in.
				wallet.SetActive (true);
				int DollarCount = 0;
				// CustomerHave is the smallest multiple of 5 not below the bill, up to 50: 12.5
				// gives 15 with DollarCount 2. A bill above 50 matches no branch, leaving
				// CustomerHave and CustomerHaveRupees at their previous values and DollarCount at
				// 0.
				if (LastCount <= 5)
				{
					CustomerHave = 5;
					DollarCount = 0;
					// The popup for the note appears 2.4 s later, after the wallet animation.
					StartCoroutine ("AmountpopShow", DollarCount);
					StaticVariables.CustomerHaveRupees = 5;
				} else if (LastCount <= 10) {
					CustomerHave = 10;
					DollarCount = 1;
					StartCoroutine ("AmountpopShow",  DollarCount);
					StaticVariables.CustomerHaveRupees = 10;
				} else if (LastCount <= 15) {
					CustomerHave = 15;
					DollarCount = 2;
					StartCoroutine ("AmountpopShow",  DollarCount);
					StaticVariables.CustomerHaveRupees = 15;
				} else if (LastCount <= 20) {
					CustomerHave = 20;
					DollarCount = 3;
					StartCoroutine ("AmountpopShow",  DollarCount);
					StaticVariables.CustomerHaveRupees = 20;
				} else if (LastCount <= 25) {
					CustomerHave = 25;
					DollarCount = 4;
					StartCoroutine ("AmountpopShow", DollarCount);
					StaticVariables.CustomerHaveRupees = 25;
				} else if (LastCount <= 30) {
					CustomerHave = 30;
					DollarCount = 5;
					StartCoroutine ("AmountpopShow",  DollarCount);
					StaticVariables.CustomerHaveRupees = 30;
				} else if (LastCount <= 35) {
					CustomerHave = 35;
					DollarCount = 6;
					StartCoroutine ("AmountpopShow", DollarCount);
					StaticVariables.CustomerHaveRupees = 35;
				} else if (LastCount <= 40) {
					CustomerHave = 40;
					DollarCount = 7;
					StartCoroutine ("AmountpopShow", DollarCount);
					StaticVariables.CustomerHaveRupees = 40;
				} else if (LastCount <= 45) {
					CustomerHave = 45;
					DollarCount = 8;
					StartCoroutine ("AmountpopShow", DollarCount);
					StaticVariables.CustomerHaveRupees = 45;
				} else if (LastCount <= 50) {
					CustomerHave = 50;
					DollarCount = 9;
					StartCoroutine ("AmountpopShow",  DollarCount);
					StaticVariables.CustomerHaveRupees = 50;
				}
				// Change due, for example 15 − 12.5 = 2.5; TotalButton shows it.
				ReturnAmount = CustomerHave - LastCount;
					StaticVariables.ReturnAmout = ReturnAmount;
				// The wallet scales in and, after 0.1 s, moves to (170, 120); DollarAnim then
				// opens it and deals the notes.
				iTween.ScaleTo(wallet.gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.one));
					iTween.MoveTo(wallet.gameObject, iTween.Hash("delay",0.1f,"position", new Vector3(170, 120, 0),
					"time", 0.5f, "easeType", iTween.EaseType.linear,"islocal", true));
				StartCoroutine ("DollarAnim", walletHaveDollars[DollarCount].transform.gameObject);
				// Keypad mode then waits 2 s before opening the cash keypad for typing
				// CustomerHave.
				StartCoroutine ("hintAndCalButtonEnable");
			}
			else if (PlayerPrefs.GetInt ("BarCode" + StaticVariables.CatergorySelect) == 1) {
				wallet.SetActive (true);
				int DollarCount = 0;
				if (StaticVariables.TotalPrice <= 5)
				{
					CustomerHave = 5;
					DollarCount = 0;
					StartCoroutine ("AmountpopShow", DollarCount);
					StaticVariables.CustomerHaveRupees = 5;
				} else if (StaticVariables.TotalPrice <= 10) {
					CustomerHave = 10;
					DollarCount = 1;
					StartCoroutine ("AmountpopShow",  DollarCount);
					StaticVariables.CustomerHaveRupees = 10;
				} else if (StaticVariables.TotalPrice <= 15) {
					CustomerHave = 15;
					DollarCount = 2;
					StartCoroutine ("AmountpopShow",  DollarCount);
					StaticVariables.CustomerHaveRupees = 15;
				} else if (StaticVariables.TotalPrice <= 20) {
					CustomerHave = 20;
					DollarCount = 3;
					StartCoroutine ("AmountpopShow",  DollarCount);
					StaticVariables.CustomerHaveRupees = 20;
				} else if (StaticVariables.TotalPrice <= 25) {
					CustomerHave = 25;
					DollarCount = 4;
					StartCoroutine ("AmountpopShow", DollarCount);
					StaticVariables.CustomerHaveRupees = 25;
				} else if (StaticVariables.TotalPrice <= 30) {
					CustomerHave = 30;
					DollarCount = 5;
					StartCoroutine ("AmountpopShow",  DollarCount);
					StaticVariables.CustomerHaveRupees = 30;
				} else if (StaticVariables.TotalPrice <= 35) {
					CustomerHave = 35;
					DollarCount = 6;
					StartCoroutine ("AmountpopShow", DollarCount);
					StaticVariables.CustomerHaveRupees = 35;
				} else if (StaticVariables.TotalPrice <= 40) {
					CustomerHave = 40;
					DollarCount = 7;
					StartCoroutine ("AmountpopShow", DollarCount);
					StaticVariables.CustomerHaveRupees = 40;
				} else if (StaticVariables.TotalPrice <= 45) {
					CustomerHave = 45;
					DollarCount = 8;
					StartCoroutine ("AmountpopShow", DollarCount);
					StaticVariables.CustomerHaveRupees = 45;
				} else if (StaticVariables.TotalPrice <= 50) {
					CustomerHave = 50;
					DollarCount = 9;
					StartCoroutine ("AmountpopShow",  DollarCount);
					StaticVariables.CustomerHaveRupees = 50;
				}
				ReturnAmount = CustomerHave - StaticVariables.TotalPrice;
				print ("ReturnAmount" + ReturnAmount+"CustomerHave:"+CustomerHave+"TotalPrice"+StaticVariables.TotalPrice);
					StaticVariables.ReturnAmout = ReturnAmount;
				iTween.ScaleTo(wallet.gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.one));
					iTween.MoveTo(wallet.gameObject, iTween.Hash("delay",0.1f,"position", new Vector3(170, 120, 0),
					"time", 0.5f, "easeType", iTween.EaseType.linear,"islocal", true));
				// Barcode mode opens the cash box at once, with no typing step.
				iTween.ScaleTo(CashBox.gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.one));
				StartCoroutine ("DollarAnim", walletHaveDollars[DollarCount].transform.gameObject);
				// Barcode mode clears the note tags here; keypad mode does it later in
				// TotalButton.
				for (int i = 0; i < walletHaveDollars[DollarCount].transform.childCount; i++)
				{
					walletHaveDollars[DollarCount].transform.GetChild(i).transform.gameObject.tag = "Untagged";
				}
			}
		} else if (StaticVariables.PaymentType == 2) {
			// In keypad mode the card amount is the bill in LastCount, moved to TotalPrice for
			// OkButton to compare, and LastCount is cleared. Barcode mode reads TotalPrice as it
			// already stands.
			if (StaticVariables.CatergorySelect == 1) {
				if (PlayerPrefs.GetInt ("BarCode1") == 0) {
					StaticVariables.TotalPrice = LastCount;
					LastCount = 0;
				}
			} else if (StaticVariables.CatergorySelect == 2) {
				if (PlayerPrefs.GetInt ("BarCode2") == 0) {
					StaticVariables.TotalPrice = LastCount;
					LastCount = 0;
				}
			} else if (StaticVariables.CatergorySelect == 3) {
				if (PlayerPrefs.GetInt ("BarCode3") == 0) {
					StaticVariables.TotalPrice = LastCount;
					LastCount = 0;
				}
          }
            else if (StaticVariables.CatergorySelect == 4)
            {
                if (PlayerPrefs.GetInt("BarCode4") == 0)
                {
                    StaticVariables.TotalPrice = LastCount;
                    LastCount = 0;
                }
            }
            else if (StaticVariables.CatergorySelect == 5)
            {
                if (PlayerPrefs.GetInt("BarCode5") == 0)
                {
                    StaticVariables.TotalPrice = LastCount;
                    LastCount = 0;
                }
            }
            popup5.SetActive (false);
			print ("Credit Card Calculation");
			print ("TotalPrice" + StaticVariables.TotalPrice);
			// WalletAndCreditCardAnim ends by showing creditCardHint; OkButton later checks the
			// typed amount against TotalPrice.
			StartCoroutine ("WalletAndCreditCardAnim");
		} else if (StaticVariables.PaymentType == 3) { 
			print ("NFC Calculation");
			// NFC shows its hint and scales the phone in, moving it to (150, 175) after 0.1 s.
			nfcMobileHint.SetActive (true);
			popup6.SetActive (false);
            nfcMobile.SetActive (true);
            iTween.ScaleTo(nfcMobile.gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.one));
            iTween.MoveTo(nfcMobile.gameObject, iTween.Hash("delay", 0.1f, "position", new Vector3(150, 175, 0),
            "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        }
    }

    /// <summary>
    /// Card payment animation. After 0.3 s the wallet scales in and moves to (150, 140), then opens
    /// through sprites 11 down to 1. The card then rotates upright, moves to (130, −100) and
    /// shrinks to half size before creditCardHint appears.
    /// </summary>
    IEnumerator WalletAndCreditCardAnim()
    {
        yield return new WaitForSeconds(0.3f);
        wallet.SetActive(true);
        iTween.ScaleTo(wallet.gameObject, iTween.Hash("time", 0.3f, "scale", Vector3.one));
        iTween.MoveTo(wallet.gameObject, iTween.Hash("delay", 0.1f, "position", new Vector3(150, 140, 0),
            "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.1f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/11");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/10");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/9");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/8");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/7");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/6");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/5");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/4");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/3");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/2");
        yield return new WaitForSeconds(0.02f);
        wallet.GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay/Wallet/1");
        yield return new WaitForSeconds(0.1f);
        creditCard.SetActive(true);
		iTween.RotateTo (creditCard.gameObject , iTween.Hash("z", 0,"time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(creditCard.gameObject, iTween.Hash("position", new Vector3(130, -100, 0),
          "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(creditCard.gameObject, iTween.Hash("time", 0.2f, "scale", 0.5f));
        yield return new WaitForSeconds(0.1f);
		creditCardHint.SetActive (true);
    }
	
	/// <summary>
	/// Opens the card keypad and disables the pressed button.
	/// </summary>
	public void AtmMachineButton(GameObject obj)
	{
		AtmCalculator.SetActive (true);
		obj.GetComponent<Button>().interactable = false;
	}
	/// <summary>
	/// Card keypad version of dotClick, without the per-character check; it shares TotalCount,
	/// DotUse and DotFactor with the main keypad.
	/// </summary>
	public void dotClick2()
	{
		if (!DotUse)
		{
			AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = TotalCount + ".";
			DotUse = true;
			TotalDigitsInput += 1;
		}
	}
	/// <summary>
	/// Card keypad digit. It builds TotalCount the way button1Clicked does (4, dot, 5 gives 4.5)
	/// and shows it on AtmTextOBj, with no hint or per-character check.
	/// </summary>
	public void AtmbuttonClicked(int input)
	{
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource> ().Play ();
		}
		if (!DotUse)
		{
			TotalCount = 10 * TotalCount + input;
			print ("Total" + TotalCount);
			AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = TotalCount.ToString();
		}
		else
		{
			DotFactor = DotFactor * 10;
			TotalCount = (input / DotFactor) + TotalCount;
			print ("Total" + TotalCount);
			AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = TotalCount.ToString();
		}
		TotalDigitsInput += 1;
	}
	/// <summary>
	/// Accepts the card amount only when TotalCount equals TotalPrice exactly. On a match it locks
	/// the main keys, ends the entertained state, closes the card keypad, shows 0 on the displays
	/// for the category's mode and starts CreditCardReturnAnim. Otherwise it shows "Wrong Amount"
	/// and clears TotalCount. The dot state and digit count are reset in both cases.
	/// </summary>
	public void OkButton()
	{

		print ("Total" + TotalCount);
		// 12.5 typed as 1, 2, dot, 5 equals a TotalPrice of 12.5.
		if (TotalCount == StaticVariables.TotalPrice)
		{
			Button0.GetComponent<Button>().interactable = false;
			Button1.GetComponent<Button>().interactable = false;
			Button2.GetComponent<Button>().interactable = false;
			Button3.GetComponent<Button>().interactable = false;
			Button4.GetComponent<Button>().interactable = false;
			Button5.GetComponent<Button>().interactable = false;
			Button6.GetComponent<Button>().interactable = false;
			Button7.GetComponent<Button>().interactable = false;
			Button8.GetComponent<Button>().interactable = false;
			Button9.GetComponent<Button>().interactable = false;
			ButtonDot.GetComponent<Button>().interactable = false;
			// Hints and checks return to item prices for the next customer.
			StaticVariables.CustomerEntertained = false;
			print ("Match With Total");
			AtmCalculator.SetActive (false);
			// Zeroed before the display updates below, so they all show 0.
			StaticVariables.TotalPrice = 0;

			if (StaticVariables.CatergorySelect == 1) {
				if (PlayerPrefs.GetInt ("BarCode1") == 0) {
                    BillTextShow.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
				} else if (PlayerPrefs.GetInt ("BarCode1") == 1) {
                    ItemPriceText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    TotalPriceText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                }
			} else if (StaticVariables.CatergorySelect == 2) {
				if (PlayerPrefs.GetInt ("BarCode2") == 0) {
                    BillTextShow.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
				} else if (PlayerPrefs.GetInt ("BarCode2") == 1) {
                    ItemPriceText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    TotalPriceText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                }
			} else if (StaticVariables.CatergorySelect == 3) {
				if (PlayerPrefs.GetInt ("BarCode3") == 0) {
                    BillTextShow.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
				} else if (PlayerPrefs.GetInt ("BarCode3") == 1) {
                    ItemPriceText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    TotalPriceText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                }
			}
           else if (StaticVariables.CatergorySelect == 4)
            {
                if (PlayerPrefs.GetInt("BarCode4") == 0)
                {
                    BillTextShow.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                }
                else if (PlayerPrefs.GetInt("BarCode4") == 1)
                {
                    ItemPriceText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    TotalPriceText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                }
            }
            else if (StaticVariables.CatergorySelect == 5)
            {
                if (PlayerPrefs.GetInt("BarCode5") == 0)
                {
                    BillTextShow.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                }
                else if (PlayerPrefs.GetInt("BarCode5") == 1)
                {
                    ItemPriceText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    TotalPriceText.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                    AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = StaticVariables.TotalPrice.ToString();
                }
            }
            TotalCount = 0;
			StaticVariables.TotalPrice = 0;
			StartCoroutine ("CreditCardReturnAnim");

		}
		else 
		{
			print ("Not Match With Total");
			// The message replaces the typed value; because TotalCount is cleared, the next digit
			// starts again from 0.
			AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = "Wrong Amount";
			TotalCount = 0;
		}
		// Runs after both outcomes, so the next entry starts clean.
		DotFactor = 1;
		DotUse = false;
		TotalDigitsInput = 0;
	}
	/// <summary>
	/// After 0.2 s, moves creditCard2 to (49, 78) over 0.5 s. One second later it hides that card,
	/// spawns a CreditCard3Pref copy under "BottomLeft" at 0.3 scale and (173, −161), then shows
	/// the return hint.
	/// </summary>
	IEnumerator CreditCardReturnAnim(){
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(creditCard2, iTween.Hash("position", new Vector3(49, 78, 0),
			"time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1f);
		creditCard2.SetActive (false);
		GameObject creditcard3 =Instantiate (CreditCard3Pref);
		creditcard3.transform.SetParent(GameObject.Find("BottomLeft").transform, true);
		creditcard3.transform.localScale = new Vector3(0.3f, 0.3f, 1);
		creditcard3.transform.localPosition = new Vector2 (173, -161);
		CreditCardReturnHint.SetActive (true);
	}
	/// <summary>
	/// Clears the card keypad entry and shows 0.
	/// </summary>
	public void ClearButton2()
	{
		DotFactor = 1;
		TotalCount = 0;
		DotUse = false;
		AtmTextOBj.GetComponent<UnityEngine.UI.Text>().text = TotalCount.ToString();
		TotalDigitsInput = 0;
	}
	/// <summary>
	/// Shows AmountPopup[value] after 2.4 s; value is the note index from 0 to 9 chosen in
	/// CustomerTap.
	/// </summary>
	IEnumerator AmountpopShow(int value){
		yield return new WaitForSeconds(2.4f);
		AmountPopup [value].SetActive (true);
	}
    /// <summary>
    /// Opens the wallet (sprites 11 down to 1, 0.02 s apart), waits 0.7 s, then shows the given
    /// note group. Each note, one every 0.1 s, rotates upright and moves to (130, −100). In barcode
    /// mode it ends by showing CashCollectHint2.
    /// </summary>
    IEnumerator DollarAnim(GameObject NoOfCurrency)
    {
		yield return new WaitForSeconds(0.1f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/11");
		yield return new WaitForSeconds (0.02f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/10");
		yield return new WaitForSeconds (0.02f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/9");
		yield return new WaitForSeconds (0.02f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/8");
		yield return new WaitForSeconds (0.02f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/7");
		yield return new WaitForSeconds (0.02f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/6");
		yield return new WaitForSeconds (0.02f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/5");
		yield return new WaitForSeconds (0.02f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/4");
		yield return new WaitForSeconds (0.02f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/3");
		yield return new WaitForSeconds (0.02f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/2");
		yield return new WaitForSeconds (0.02f);
		wallet.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Wallet/1");
		yield return new WaitForSeconds(0.7f);
        // The note group appears only after the wallet has opened, about 1 s after the start.
        NoOfCurrency.SetActive(true);
		// Notes move one at a time, 0.1 s apart, each taking 0.2 s.
		for (int i = 0; i < NoOfCurrency.transform.childCount; i++) {
			yield return new WaitForSeconds(0.1f);
			iTween.RotateTo (NoOfCurrency.transform.GetChild (i).gameObject , iTween.Hash("z", 0,"time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(NoOfCurrency.transform.GetChild(i).gameObject, iTween.Hash("position", new Vector3(130, -100, 0),
			"time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
		}
		// Keypad mode gets its cash hint from TotalButton instead.
		if (PlayerPrefs.GetInt ("BarCode" + StaticVariables.CatergorySelect) == 1) {
			CashCollectHint2.SetActive (true);
		}

    }
	/// <summary>
	/// Fade panel played on scene entry and by both leave buttons.
	/// </summary>
	public GameObject FAdeObj;
	/// <summary>
	/// Plays the tap sound and the fade; unlike LevelSelectionButton, it leaves
	/// StaticVariables.LevelSelectBtnPress as it is.
	/// </summary>
	public void BackButton (){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource> ().Play ();
		}
		FAdeObj.SetActive (true);
		FAdeObj.GetComponent<EasyTween>().OpenCloseObjectAnimation();
	}

	/// <summary>
	/// Same as BackButton, but first sets LevelSelectBtnPress, which is the only difference between
	/// the two.
	/// </summary>
	public void LevelSelectionButton (){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource> ().Play ();
		}
		StaticVariables.LevelSelectBtnPress = true;
		FAdeObj.SetActive (true);
		FAdeObj.GetComponent<EasyTween>().OpenCloseObjectAnimation();
	}
	/// <summary>
	/// Clears the level's state, which static fields keep across scenes, and loads "SelectionScene".
	/// </summary>
	public void LoadScene()
    {
        StaticVariables.resetAllVariables ();
        SceneManager.LoadScene("SelectionScene");
    }
}
