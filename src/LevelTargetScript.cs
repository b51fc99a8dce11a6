/*
 * Runs the level-intro and in-level menus of one scene. Start shows the category background and
 * the stored stock counts, then opens either an unlock offer (at levels 3, 5 and 8) or the level
 * target popup. The button handlers spend TotalCoins on bags, robots, candies or the ATM, bar-code
 * and NFC unlocks, and write each result straight back to PlayerPrefs. Most keys are a name plus
 * the category number, such as Bags3 or AtmCard3; 0 is the default state (locked, or sound and
 * music on) and 1 means bought or muted. Popups move through coroutines that attach short-lived
 * TweenPosition components, and StaticVariables flags set when the store opens are read again when
 * it closes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Every GameObject field below is used without null checks, so each must be assigned in the scene
/// before Start runs.
/// </summary>
public class LevelTargetScript : MonoBehaviour {

	public GameObject BagBtn;
	public GameObject StartBtn;
	/// <summary>
	/// Each count has two labels, the one here and a Top* twin in the next line. Every handler that
	/// changes a count rewrites both, so they stay equal.
	/// </summary>
	public GameObject BagsText,RobotText,CandiesText;
	public GameObject TransBG,StorePopup,LevelTargetPopup,PausePopup,settingPopup;
	/// <summary>
	/// NotEnoughObj is the failed-purchase notice. Purchase handlers show it, and
	/// CloseButtonNotEnough or StoreButtonTarget hide it.
	/// </summary>
	public GameObject SoundBtn, MusicBtn,storeBtn,TopBagsText,TopRobotsText,TopCandiesText,TotalCoinsText,NotEnoughObj;
	/// <summary>
	/// At most one of the three unlock menus is activated per level (ATM at 3, bar code at 5, NFC
	/// at 8) inside unlockPopup. Child index 2 of the active menu is hidden when coins fall short
	/// of its price.
	/// </summary>
	public GameObject AtmMenu,BarCodeMenu,NFCMEnu,unlockPopup;
	/// <summary>
	/// Indexed by CatergorySelect - 1, so category 1 uses BG[0] and category 5 uses BG[4]. The
	/// array needs one entry per category.
	/// </summary>
	public GameObject[] BG;
	public GameObject PopupSound, BuyNowBtn,CoinsBuyBtn,NotEnoughText,SpecialPopup;
	public GameObject ATMIcon,NFCIcon,BarCodeMachineIcon;
	public GameObject ScreenMonitor;
	/// <summary>
	/// False on each scene load. BuyCoins uses it so that the first press opens SpecialPopup and
	/// later presses open the store.
	/// </summary>
	private bool buycoinsClickFirst;
	public GameObject TapSound, PauseSound,TargetBtns;
	public GameObject FAdeObj,CustomerList;

	/// <summary>
	/// On/off sprite pairs for the sound and music toggles, chosen from the Sound and Music prefs
	/// where 0 means on.
	/// </summary>
	public Sprite Sound_on, Sound_off, MusicOn,MusicOff;
	/// <summary>
	/// CloseButtonStore hides the six item buttons and shows the three coin buttons, so the store
	/// reopens in its coin view.
	/// </summary>
	public GameObject BagsBtn,RobotBtn,CandyBtn,ATmBtn,BarCodeBtn,NFCBtn,Coin1,Coin2,Coin3,specialBtn;

	// Use this for initialization
	void Start () {

		// Shows the background for the chosen category; for example, CatergorySelect 2 activates
		// BG[1].
		BG[StaticVariables.CatergorySelect - 1].SetActive(true);

		//Flurry Start
		FlurryAnalyticsCheck.StartFlurry("Category" + StaticVariables.CatergorySelect + "Level" + StaticVariables.CurrentLevel);


		// Bag stock for this category, compared with the customer count for the current level
		// (TotalCusomtersInLevel is indexed by level - 1). For example, 4 bags against a target of
		// 6 greys the bag button, while 6 or more makes Start interactable. In the grey case Start
		// is left as the scene configured it.
		int TotalBags = PlayerPrefs.GetInt("Bags" + StaticVariables.CatergorySelect);
		if (TotalBags < StaticVariables.TotalCusomtersInLevel[StaticVariables.CurrentLevel - 1]) {
			BagBtn.GetComponent<Image> ().color = new Color32 (100, 100, 100, 255);
		} else {
			StartBtn.GetComponent<Button> ().interactable = true;
		}

		// Fills both label pairs from the category's Bags, Robot and Candy keys. Missing keys read
		// as 0, and a category outside 1–5 leaves the labels unchanged.
		if (StaticVariables.CatergorySelect == 1) {
			BagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags1").ToString();
			TopBagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags1").ToString();
			RobotText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot1").ToString();
			TopRobotsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot1").ToString();
			CandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy1").ToString();
			TopCandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy1").ToString();
		} else if (StaticVariables.CatergorySelect == 2) {
			BagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags2").ToString();
			TopBagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags2").ToString();
			RobotText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot2").ToString();
			TopRobotsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot2").ToString();
			CandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy2").ToString();
			TopCandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy2").ToString();
		} else if (StaticVariables.CatergorySelect == 3) {
			BagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags3").ToString();
			TopBagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags3").ToString();
			RobotText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot3").ToString();
			TopRobotsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot3").ToString();
			CandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy3").ToString();
			TopCandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy3").ToString();
		} else if (StaticVariables.CatergorySelect == 4) {
			BagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags4").ToString();
			TopBagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags4").ToString();
			RobotText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot4").ToString();
			TopRobotsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot4").ToString();
			CandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy4").ToString();
			TopCandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy4").ToString();
		} else if (StaticVariables.CatergorySelect == 5) {
			BagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags5").ToString();
			TopBagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags5").ToString();
			RobotText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot5").ToString();
			TopRobotsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot5").ToString();
			CandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy5").ToString();
			TopCandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy5").ToString();
		}

		// A missing Music key reads as 0, so music shows as on by default. Values other than 0 or
		// 1 leave the sprite as it is.
		if (PlayerPrefs.GetInt("Music") == 0) {
			MusicBtn.GetComponent<Image>().sprite = MusicOn;
		} else if (PlayerPrefs.GetInt("Music") == 1) {
			MusicBtn.GetComponent<Image>().sprite = MusicOff;
		}

		if (PlayerPrefs.GetInt("Sound") == 0) {
			SoundBtn.GetComponent<Image>().sprite = Sound_on;
		} else if (PlayerPrefs.GetInt("Sound") == 1) {
			SoundBtn.GetComponent<Image>().sprite = Sound_off;
		}

		// The intro popup sound plays only when the Sound pref is 0.
		if (PlayerPrefs.GetInt("Sound") == 0) {
			PopupSound.GetComponent<AudioSource>().Play();
		}

		// The special-offer button appears only while CategoryNDone is 0 and the current level
		// equals the level stored in CategoryNRandom. CloseButtonStore repeats the same check.
		if (StaticVariables.CatergorySelect == 1) {
			if (PlayerPrefs.GetInt ("Category1Done") == 0 && StaticVariables.CurrentLevel == PlayerPrefs.GetInt("Category1Random")) {
				specialBtn.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 2) {
			if (PlayerPrefs.GetInt ("Category2Done") == 0 && StaticVariables.CurrentLevel == PlayerPrefs.GetInt("Category2Random")) {
				specialBtn.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 3) {
			if (PlayerPrefs.GetInt ("Category3Done") == 0 && StaticVariables.CurrentLevel == PlayerPrefs.GetInt("Category3Random")) {
				specialBtn.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 4) {
			if (PlayerPrefs.GetInt ("Category4Done") == 0 && StaticVariables.CurrentLevel == PlayerPrefs.GetInt("Category4Random")) {
				specialBtn.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 5) {
			if (PlayerPrefs.GetInt ("Category5Done") == 0 && StaticVariables.CurrentLevel == PlayerPrefs.GetInt("Category5Random")) {
				specialBtn.SetActive (true);
			}
		}
				
		// Levels 3, 5 and 8 first offer an unlock. If the item's flag is 0, the unlock popup opens
		// instead of the target popup; if it is 1, the target popup opens as usual. Any other
		// stored value opens neither popup.
		if (StaticVariables.CurrentLevel == 3) {
			if (StaticVariables.CatergorySelect == 1) {
				if (PlayerPrefs.GetInt("AtmCard1") == 0) {
					AtmMenu.SetActive(true);

					// The ATM price is 500. With fewer coins, the menu's child 2 and BuyNowBtn are
					// hidden and the buy-coins button and shortfall text are shown, so the player
					// is steered to the store.
					if(PlayerPrefs.GetInt("TotalCoins") < 500){
						AtmMenu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					// PopupAnimation2 keeps time running, so the intro popup animates without
					// pausing the game.
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("AtmCard1") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 2) {
				if (PlayerPrefs.GetInt("AtmCard2") == 0) {
					AtmMenu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 500){
						AtmMenu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("AtmCard2") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 3) {
				if (PlayerPrefs.GetInt("AtmCard3") == 0) {
					AtmMenu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 500){
						AtmMenu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("AtmCard3") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 4) {
				if (PlayerPrefs.GetInt("AtmCard4") == 0) {
					AtmMenu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 500){
						AtmMenu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("AtmCard4") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 5) {
				if (PlayerPrefs.GetInt("AtmCard5") == 0) {
					AtmMenu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 500){
						AtmMenu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("AtmCard5") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			}
		} else if (StaticVariables.CurrentLevel == 5) {
			if (StaticVariables.CatergorySelect == 1) {
				if (PlayerPrefs.GetInt("BarCode1") == 0) {
					BarCodeMenu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 700){
						BarCodeMenu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("BarCode1") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 2) {
				if (PlayerPrefs.GetInt("BarCode2") == 0) {
					BarCodeMenu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 700){
						BarCodeMenu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("BarCode2") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 3) {
				if (PlayerPrefs.GetInt("BarCode3") == 0) {
					BarCodeMenu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 700){
						BarCodeMenu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("BarCode3") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 4) {
				if (PlayerPrefs.GetInt("BarCode4") == 0) {
					BarCodeMenu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 700){
						BarCodeMenu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("BarCode4") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 5) {
				if (PlayerPrefs.GetInt("BarCode5") == 0) {
					BarCodeMenu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 700){
						BarCodeMenu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("BarCode5") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			}
		}  else if (StaticVariables.CurrentLevel == 8) {
			if (StaticVariables.CatergorySelect == 1) {
				if (PlayerPrefs.GetInt("NFC1") == 0) {
					NFCMEnu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 1000){
						NFCMEnu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("NFC1") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 2) {
				if (PlayerPrefs.GetInt("NFC2") == 0) {
					NFCMEnu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 1000){
						NFCMEnu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("NFC2") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 3) {
				if (PlayerPrefs.GetInt("NFC3") == 0) {
					NFCMEnu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 1000){
						NFCMEnu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("NFC3") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 4) {
				if (PlayerPrefs.GetInt("NFC4") == 0) {
					NFCMEnu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 1000){
						NFCMEnu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("NFC4") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 5) {
				if (PlayerPrefs.GetInt("NFC5") == 0) {
					NFCMEnu.SetActive(true);

					if(PlayerPrefs.GetInt("TotalCoins") < 1000){
						NFCMEnu.transform.GetChild(2).transform.gameObject.SetActive(false);
						BuyNowBtn.SetActive(false);
						CoinsBuyBtn.SetActive(true);
						NotEnoughText.SetActive(true);
					}
					StartCoroutine(PopupAnimation2(unlockPopup));
				} else if (PlayerPrefs.GetInt("NFC5") == 1) {
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			}
		} else {
			// Every other level goes straight to the level target popup.
			StartCoroutine(PopupAnimation2(LevelTargetPopup));
		}

		print ("AtmTrue"+PlayerPrefs.GetInt("AtmCard1"));
		// Restores the ATM icon for a category whose AtmCard flag is 1. Only the ATM and NFC icons
		// are restored here; BuyNow switches on the bar-code icon.
		if (StaticVariables.CatergorySelect == 1 && PlayerPrefs.GetInt("AtmCard1")== 1) {
			ATMIcon.SetActive(true);
		} else if(StaticVariables.CatergorySelect == 2 && PlayerPrefs.GetInt("AtmCard2")== 1){ 
			ATMIcon.SetActive(true);
		}else if(StaticVariables.CatergorySelect == 3 && PlayerPrefs.GetInt("AtmCard3")== 1){ 
			ATMIcon.SetActive(true);
		}else if(StaticVariables.CatergorySelect == 4 && PlayerPrefs.GetInt("AtmCard4")== 1){ 
			ATMIcon.SetActive(true);
		}else if(StaticVariables.CatergorySelect == 5 && PlayerPrefs.GetInt("AtmCard5")== 1){ 
			ATMIcon.SetActive(true);
		}

		if (StaticVariables.CatergorySelect == 1 && PlayerPrefs.GetInt("NFC1")== 1) {
			NFCIcon.SetActive(true);
		} else if(StaticVariables.CatergorySelect == 2 && PlayerPrefs.GetInt("NFC2")== 1){ 
			NFCIcon.SetActive(true);
		}else if(StaticVariables.CatergorySelect == 3 && PlayerPrefs.GetInt("NFC3")== 1){ 
			NFCIcon.SetActive(true);
		}else if(StaticVariables.CatergorySelect == 4 && PlayerPrefs.GetInt("NFC4")== 1){ 
			NFCIcon.SetActive(true);
		}else if(StaticVariables.CatergorySelect == 5 && PlayerPrefs.GetInt("NFC5")== 1){ 
			NFCIcon.SetActive(true);
		}

		// Sends a second analytics event after the category/level one sent at the top of Start.
		FlurryAnalyticsCheck.StartFlurry("GamePlayNew");
	}

	/// <summary>
	/// Waits one second of scaled time and then logs the GamePlay screen through the ad SDK.
	/// </summary>
	private IEnumerator FlurryAnalytics(){
		yield return new WaitForSeconds(1f);

		print ("FlurryAnalytics check");
		GssAdSdk.MelrovikAds.logScreen ("GamePlay");
	}

	/// <summary>
	/// Buys the unlock offered on this level. It checks the category's flag again, so a category
	/// that is already unlocked does nothing. The price matches Start: 500 for the ATM at level 3,
	/// 700 for the bar code at 5 and 1000 for NFC at 8.
	/// </summary>
	public void BuyNow(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource> ().Play ();
		}

		if (StaticVariables.CurrentLevel == 3) {
			if (StaticVariables.CatergorySelect == 1 && PlayerPrefs.GetInt ("AtmCard1") == 0) {
				// At level 3 a shortfall has no else branch, so the press does nothing. Levels 5
				// and 8 show NotEnoughObj instead.
				if (PlayerPrefs.GetInt ("TotalCoins") >= 500) {
					ATMIcon.SetActive (true);

					// Coins are deducted before the flag is set. For example, 1200 coins become
					// 700 and AtmCard1 becomes 1, so Start and this method treat the ATM as owned
					// afterwards.
					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 500);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("AtmCard1", 1);
					// The unlock popup is hidden at once and the target popup animates in, the
					// same move BuyLater makes.
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 2 && PlayerPrefs.GetInt ("AtmCard2") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 500) {
					ATMIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 500);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("AtmCard2", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 3 && PlayerPrefs.GetInt ("AtmCard3") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 500) {
					ATMIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 500);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("AtmCard3", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 4 && PlayerPrefs.GetInt ("AtmCard4") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 500) {
					ATMIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 500);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("AtmCard4", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			} else if (StaticVariables.CatergorySelect == 5 && PlayerPrefs.GetInt ("AtmCard5") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 500) {
					ATMIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 500);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("AtmCard5", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				}
			}
		} else if (StaticVariables.CurrentLevel == 5) {
			if (StaticVariables.CatergorySelect == 1 && PlayerPrefs.GetInt ("BarCode1") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 700) {
					// Buying the bar code hides ScreenMonitor and shows the bar-code machine icon
					// in its place.
					ScreenMonitor.SetActive (false);
					BarCodeMachineIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 700);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("BarCode1", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				} else {
					// At 699 coins or fewer the purchase is refused and the shortfall notice is
					// shown.
					NotEnoughObj.SetActive (true);
				}
			} else if (StaticVariables.CatergorySelect == 2 && PlayerPrefs.GetInt ("BarCode2") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 700) {
					ScreenMonitor.SetActive (false);
					BarCodeMachineIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 700);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("BarCode2", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				} else {
					NotEnoughObj.SetActive (true);
				}
			} else if (StaticVariables.CatergorySelect == 3 && PlayerPrefs.GetInt ("BarCode3") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 700) {
					ScreenMonitor.SetActive (false);
					BarCodeMachineIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 700);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("BarCode3", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				} else {
					NotEnoughObj.SetActive (true);
				}
			} else if (StaticVariables.CatergorySelect == 4 && PlayerPrefs.GetInt ("BarCode4") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 700) {
					ScreenMonitor.SetActive (false);
					BarCodeMachineIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 700);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("BarCode4", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				} else {
					NotEnoughObj.SetActive (true);
				}
			} else if (StaticVariables.CatergorySelect == 5 && PlayerPrefs.GetInt ("BarCode5") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 700) {
					ScreenMonitor.SetActive (false);
					BarCodeMachineIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 700);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("BarCode5", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				} else {
					NotEnoughObj.SetActive (true);
				}
			}
		} else if (StaticVariables.CurrentLevel == 8) {
			if (StaticVariables.CatergorySelect == 1 && PlayerPrefs.GetInt ("NFC1") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 1000) {
					// NFC purchase: the icon is shown and 1000 coins are taken; for example, 1500
					// coins leave 500.
					NFCIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 1000);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("NFC1", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));

					NFCIcon.SetActive (true);
				} else {
					NotEnoughObj.SetActive (true);
				}
			} else if (StaticVariables.CatergorySelect == 2 && PlayerPrefs.GetInt ("NFC2") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 1000) {
					NFCIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 1000);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("NFC2", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				} else {
					NotEnoughObj.SetActive (true);
				}
			} else if (StaticVariables.CatergorySelect == 3 && PlayerPrefs.GetInt ("NFC3") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 1000) {
					NFCIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 1000);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("NFC3", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				} else {
					NotEnoughObj.SetActive (true);
				}
			} else if (StaticVariables.CatergorySelect == 4 && PlayerPrefs.GetInt ("NFC4") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 1000) {
					NFCIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 1000);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("NFC4", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				} else {
					NotEnoughObj.SetActive (true);
				}
			} else if (StaticVariables.CatergorySelect == 5 && PlayerPrefs.GetInt ("NFC5") == 0) {
				if (PlayerPrefs.GetInt ("TotalCoins") >= 1000) {
					NFCIcon.SetActive (true);

					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 1000);
					TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
					PlayerPrefs.SetInt ("NFC5", 1);
					unlockPopup.SetActive (false);
					StartCoroutine(PopupAnimation2(LevelTargetPopup));
				} else {
					NotEnoughObj.SetActive (true);
				}
			}
		} 
	}


	/// <summary>
	/// Buy-coins button on the unlock popup. It raises StoreFromUnlockItemPopup so that
	/// CloseButtonStore knows where the store was opened from.
	/// </summary>
	public void BuyCoins(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource> ().Play ();
		}
		if (buycoinsClickFirst == false) {
			// The first press in this scene shows the special-offer popup; every later press logs
			// the store event and opens the store popup.
			StartCoroutine(PopupAnimation2(SpecialPopup.gameObject));
			buycoinsClickFirst = true;
		} else {
			FlurryAnalyticsCheck.StartFlurry("StoreNew");
			StartCoroutine (PopupAnimation2 (StorePopup));
		}

		// specialBtn is forced on while the store is open. CloseButtonStore hides it again when
		// this flag is set.
		specialBtn.SetActive (true);
		StaticVariables.StoreFromUnlockItemPopup = true;
	}
	/// <summary>
	/// Declines the unlock and shows the level target popup. The flag stays 0, so the offer returns
	/// the next time this level starts.
	/// </summary>
	public void BuyLater(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource> ().Play ();
		}
		unlockPopup.SetActive (false);
		StartCoroutine(PopupAnimation2(LevelTargetPopup));
	}
	/// <summary>
	/// Behaves the same as BuyLater.
	/// </summary>
	public void BuyCoinsUnlockItem(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource> ().Play ();
		}
		unlockPopup.SetActive (false);
		StartCoroutine(PopupAnimation2(LevelTargetPopup));
	}

	/// <summary>
	/// Bounce-in for pause and settings. After 0.4 s it tweens to y = 20 over 0.3 s, then back to
	/// the origin over 0.1 s, about 0.82 s in all. It ends by setting Time.timeScale to 0, which
	/// freezes the game until a handler sets it back to 1.
	/// </summary>
	IEnumerator PopupAnimation(GameObject image)
		{
			yield return new WaitForSeconds (0.4f);
			image.AddComponent<TweenPosition>();
			image.GetComponent<TweenPosition>().from = image.transform.localPosition;
			image.GetComponent<TweenPosition>().to = new Vector3(0f,20f,0f);
			image.GetComponent<TweenPosition>().duration = 0.3f;
			image.GetComponent<TweenPosition>().enabled = true;
			yield return new WaitForSeconds (0.3f);
			// Each tween component is destroyed before the next one is added, so GetComponent
			// picks up the newly added tween.
			Destroy(image.GetComponent<TweenPosition>());
			yield return new WaitForSeconds (0.02f);
			image.AddComponent<TweenPosition>();
			image.GetComponent<TweenPosition>().from = image.transform.localPosition;
			image.GetComponent<TweenPosition>().to = new Vector3(0f,0f,0f);
			image.GetComponent<TweenPosition>().duration = 0.1f;
			image.GetComponent<TweenPosition>().enabled = true;
			yield return new WaitForSeconds (0.1f);
			Destroy(image.GetComponent<TweenPosition>());
			// WaitForSeconds counts scaled time, so any coroutine started while this freeze holds
			// waits until timeScale is 1 again.
			Time.timeScale = 0;
		}

	/// <summary>
	/// Same bounce-in as PopupAnimation, but timeScale is left alone, so gameplay keeps running
	/// behind the popup.
	/// </summary>
	IEnumerator PopupAnimation2(GameObject image)
	{
		yield return new WaitForSeconds (0.4f);
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0f,20f,0f);
		image.GetComponent<TweenPosition>().duration = 0.3f;
		image.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds (0.3f);
		Destroy(image.GetComponent<TweenPosition>());
		yield return new WaitForSeconds (0.02f);
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0f,0f,0f);
		image.GetComponent<TweenPosition>().duration = 0.1f;
		image.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds (0.1f);
		Destroy(image.GetComponent<TweenPosition>());
	}

	/// <summary>
	/// Slide-out: a 0.1 s lift to y = 20, then a 0.4 s drop to y = -800 to move the popup
	/// off-screen, then TransBG is hidden. The popup object itself stays active.
	/// </summary>
	IEnumerator PopupReverseAnimation(GameObject image)
	{
		
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0f,20f,0f);
		image.GetComponent<TweenPosition>().duration = 0.1f;
		image.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds (0.1f);
		Destroy(image.GetComponent<TweenPosition>());
		yield return new WaitForSeconds (0.02f);
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0f,-800f,0f);
		image.GetComponent<TweenPosition>().duration = 0.4f;
		image.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds (0.4f);
		Destroy(image.GetComponent<TweenPosition>());
		TransBG.SetActive(false);
	}

	void Update () {

	}



	/// <summary>
	/// Buys one bag for 10 coins. The stock check passes for any count of zero or more, so the coin
	/// balance is what decides.
	/// </summary>
	public void BagButtons(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TargetBtns.GetComponent<AudioSource>().Play();
		}
		// Example: 25 coins and 5 bags become 6 bags and 15 coins. With 9 coins the notice is
		// shown and nothing changes.
		if (PlayerPrefs.GetInt ("Bags" + StaticVariables.CatergorySelect) >= 0 && PlayerPrefs.GetInt ("TotalCoins") >= 10) {
			PlayerPrefs.SetInt ("Bags" + StaticVariables.CatergorySelect, PlayerPrefs.GetInt ("Bags" + StaticVariables.CatergorySelect) + 1);
			BagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags" + StaticVariables.CatergorySelect).ToString ();
			TopBagsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Bags" + StaticVariables.CatergorySelect).ToString ();
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 10);
			TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();

			// When the stock reaches the level's customer count, the grey tint from Start is
			// cleared and Start is enabled.
			if (PlayerPrefs.GetInt ("Bags" + StaticVariables.CatergorySelect) >= StaticVariables.TotalCusomtersInLevel [StaticVariables.CurrentLevel - 1]) {
				BagBtn.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
				StartBtn.GetComponent<Button> ().interactable = true;
			}
		} else {
			print ("Not Enough Coins");
			NotEnoughObj.SetActive (true);
            
		}
	}

	/// <summary>
	/// Buys one robot for 400 coins and refreshes both robot labels and the coin label.
	/// </summary>
	public void RobotButtons(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TargetBtns.GetComponent<AudioSource>().Play();
		}
		if (PlayerPrefs.GetInt ("Robot" + StaticVariables.CatergorySelect) >= 0 && PlayerPrefs.GetInt ("TotalCoins") >= 400) {
			PlayerPrefs.SetInt ("Robot" + StaticVariables.CatergorySelect, PlayerPrefs.GetInt ("Robot" + StaticVariables.CatergorySelect) + 1);
			RobotText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot" + StaticVariables.CatergorySelect).ToString ();
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 400);
			TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
			TopRobotsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Robot" + StaticVariables.CatergorySelect).ToString ();
		} else {
			print ("Not Enough Coins");
			NotEnoughObj.SetActive (true);

		}
	}

	/// <summary>
	/// Buys one candy for 200 coins. CloseButtonStore uses up a candy here when the store was
	/// reached from the save popup.
	/// </summary>
	public void CandiesButtons(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TargetBtns.GetComponent<AudioSource>().Play();
		}
		if (PlayerPrefs.GetInt ("Candy" + StaticVariables.CatergorySelect) >= 0 && PlayerPrefs.GetInt ("TotalCoins") >= 200) {
			PlayerPrefs.SetInt ("Candy" + StaticVariables.CatergorySelect, PlayerPrefs.GetInt ("Candy" + StaticVariables.CatergorySelect) + 1);
			CandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy" + StaticVariables.CatergorySelect).ToString ();
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 200);
			TotalCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
			TopCandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy" + StaticVariables.CatergorySelect).ToString ();
		} else {
			print ("Not Enough Coins");
			NotEnoughObj.SetActive (true);

		}
	}

	public void CloseButtonNotEnough(){
		NotEnoughObj.SetActive (false);
	}

	/// <summary>
	/// Opens the store from the target screen. Setting StoreFromTarget makes the store's close path
	/// bring the target popup back.
	/// </summary>
	public void StoreButtonTarget(RectTransform Btn){

		if (PlayerPrefs.GetInt ("Sound") == 0) {
			PopupSound.GetComponent<AudioSource>().Play();
		}
		NotEnoughObj.SetActive (false);
		unlockPopup.SetActive (false);
		StaticVariables.StoreFromTarget = true;
		// Removes any TweenPosition still attached to the target popup before time is restored.
		Destroy(LevelTargetPopup.GetComponent<TweenPosition>());
		// timeScale is set back to 1 so that the WaitForSeconds steps in PopupAnimation2 can
		// advance.
		Time.timeScale = 1;
		FlurryAnalyticsCheck.StartFlurry("StoreNew");
		StartCoroutine(PopupAnimation2(StorePopup));
	}

	/// <summary>
	/// Delayed store opening: it waits 0.6 s, activates the store, logs the store event and bounces
	/// it in.
	/// </summary>
	IEnumerator StorePopupAnim(){
		yield return new WaitForSeconds (0.6f);
		StorePopup.SetActive (true);
		FlurryAnalyticsCheck.StartFlurry("StoreNew");
		StartCoroutine (PopupAnimation2 (StorePopup));
	}

	/// <summary>
	/// Pause and settings raise the PauseGamePlay and PauseBelt flags. Their popups use
	/// PopupAnimation, so time also freezes about 0.82 s after the press.
	/// </summary>
	public void PauseButton(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			PauseSound.GetComponent<AudioSource>().Play();
		}
		TransBG.SetActive (true);
		PausePopup.SetActive (true);
		StartCoroutine (PopupAnimation (PausePopup));
		StaticVariables.PauseGamePlay = true;
		StaticVariables.PauseBelt = true;
	}

	public void SettingButton(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource>().Play();
		}
		TransBG.SetActive (true);
		settingPopup.SetActive (true);
		StartCoroutine (PopupAnimation (settingPopup));
		StaticVariables.PauseGamePlay = true;
		StaticVariables.PauseBelt = true;
	}

	/// <summary>
	/// Undoes PauseButton: it clears both flags, restores timeScale and hides the pause popup with
	/// no slide-out.
	/// </summary>
	public void ResumeButton(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource>().Play();
		}
		StaticVariables.PauseGamePlay = false;
		StaticVariables.PauseBelt = false;
		TransBG.SetActive (false);
		Time.timeScale = 1;
		PausePopup.SetActive (false);
	}

	/// <summary>
	/// Resets the shared static state and timeScale before reloading the current scene, so the
	/// reloaded level does not start frozen.
	/// </summary>
	public void RestartButton(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource>().Play();
		}
		StaticVariables.resetAllVariables ();
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// If a customer is present, StopAnim is sent to the first one. SendMessage reports an error if
	/// that object has no receiver for it.
	/// </summary>
	public void HomeButton(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource>().Play();
		}

		if(CustomerList.transform.childCount > 0){
			CustomerList.transform.GetChild (0).SendMessage ("StopAnim");
		}

		Time.timeScale = 1;
		StaticVariables.resetAllVariables ();
		FAdeObj.SetActive (true);
		// The fade object's animation starts after timeScale is restored. The analytics session is
		// then ended.
		FAdeObj.GetComponent<EasyTween>().OpenCloseObjectAnimation();

		FlurryAnalyticsCheck.EndSessionFlurry();
	}

	/// <summary>
	/// The URL opens after a 0.3 s delay in scaled time, so it waits while time is frozen.
	/// </summary>
	public void RateUsClicked(){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource>().Play();
		}
		StartCoroutine (RateClickedDelay ());
	}

	IEnumerator RateClickedDelay(){
		yield return new WaitForSeconds (0.3f);

		Application.OpenURL (AdNetworkID_Android.RateApp_URL);
	}

	/// <summary>
	/// The tap plays before the toggle, so it sounds only when turning sound off. Pref 0 becomes 1
	/// (muted); any other value becomes 0.
	/// </summary>
	public void SoundButton(RectTransform image){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource>().Play();
		}
		if (PlayerPrefs.GetInt("Sound") == 0) {
			image.gameObject.GetComponent<Image> ().sprite = Sound_off;
			PlayerPrefs.SetInt("Sound",1);
		} else {
			image.gameObject.GetComponent<Image> ().sprite = Sound_on;
			PlayerPrefs.SetInt("Sound",0);
		}
	}

	/// <summary>
	/// Pauses or resumes the audio source on an active object named BackgroundMusic, which must
	/// exist in the scene. Music 0 becomes 1 (off), and any other value becomes 0.
	/// </summary>
	public void musicButton(RectTransform image){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource>().Play();
		}
		if (PlayerPrefs.GetInt("Music") == 0) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>().Pause ();
			image.gameObject.GetComponent<Image> ().sprite = MusicOff;
			PlayerPrefs.SetInt("Music",1);
		} else {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>().Play ();
			image.gameObject.GetComponent<Image> ().sprite = MusicOn;
			PlayerPrefs.SetInt("Music",0);
		}
	}

	/// <summary>
	/// Shared close handler for pause and settings. It unpauses first so the slide-out's waits can
	/// run, then picks the popup by the button's object name. Any other name only unpauses.
	/// </summary>
	public void CloseButton(RectTransform image){
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource>().Play();
		}
		StaticVariables.PauseGamePlay = false;
		StaticVariables.PauseBelt = false;

		Time.timeScale = 1;

		if (image.name == "CloseButtonPause") {
			StartCoroutine (PopupReverseAnimation (PausePopup));
		} else if (image.name == "CloseButtonSetting") {
			StartCoroutine (PopupReverseAnimation (settingPopup));
		}
	}

	/// <summary>
	/// Store close path. It restores time and the store's coin view, then acts on whichever flags
	/// the opening path raised.
	/// </summary>
	public void CloseButtonStore(RectTransform image){
		FlurryAnalyticsCheck.EndSessionFlurry();
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			TapSound.GetComponent<AudioSource>().Play();
		}
		StaticVariables.PauseGamePlay = false;
		Time.timeScale = 1;

		// If the store was not opened from the unlock popup, the target popup is snapped back to
		// the origin before it may be re-shown.
		if (StaticVariables.StoreFromUnlockItemPopup == false) {
			LevelTargetPopup.transform.localPosition = new Vector3 (0, 0, 0);
		}

		StartCoroutine(PopupReverseAnimStore(StorePopup));

		BagsBtn.SetActive (false);
		RobotBtn.SetActive (false);
		CandyBtn.SetActive (false);
		ATmBtn.SetActive (false);
		BarCodeBtn.SetActive (false);
		NFCBtn.SetActive (false);
		Coin1.SetActive (true);
		Coin2.SetActive (true);
		Coin3.SetActive (true);

		// The special button is checked again because the store may have changed the category
		// state.
		if (StaticVariables.CatergorySelect == 1) {
			if (PlayerPrefs.GetInt ("Category1Done") == 0 && StaticVariables.CurrentLevel == PlayerPrefs.GetInt("Category1Random")) {
				specialBtn.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 2) {
			if (PlayerPrefs.GetInt ("Category2Done") == 0 && StaticVariables.CurrentLevel == PlayerPrefs.GetInt("Category2Random")) {
				specialBtn.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 3) {
			if (PlayerPrefs.GetInt ("Category3Done") == 0 && StaticVariables.CurrentLevel == PlayerPrefs.GetInt("Category3Random")) {
				specialBtn.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 4) {
			if (PlayerPrefs.GetInt ("Category4Done") == 0 && StaticVariables.CurrentLevel == PlayerPrefs.GetInt("Category4Random")) {
				specialBtn.SetActive (true);
			}
		} else if (StaticVariables.CatergorySelect == 5) {
			if (PlayerPrefs.GetInt ("Category5Done") == 0 && StaticVariables.CurrentLevel == PlayerPrefs.GetInt("Category5Random")) {
				specialBtn.SetActive (true);
			}
		}

		// When the store was reached from the save popup, the flag is cleared. If a candy is
		// available, the first child of the customer list gets its second child's image filled
		// green and one candy is spent; otherwise belt1 is told to play the level-failed popup.
		// This needs objects named CustomersList, belt1 and LevelFailed.
		if (StaticVariables.StoreFromSavePopup) {
			StaticVariables.StoreFromSavePopup = false;
			if (PlayerPrefs.GetInt ("Candy"+StaticVariables.CatergorySelect) > 0) {
				GameObject.Find ("CustomersList").transform.GetChild (0).GetChild(1).GetComponent<Image> ().fillAmount = 1f;
				GameObject.Find ("CustomersList").transform.GetChild (0).GetChild (1).GetComponent<Image> ().color = Color.green;
				PlayerPrefs.SetInt ("Candy"+StaticVariables.CatergorySelect, PlayerPrefs.GetInt ("Candy"+StaticVariables.CatergorySelect) - 1);
				TopCandiesText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Candy"+StaticVariables.CatergorySelect).ToString ();
			} else {
				GameObject.Find ("belt1").SendMessage ("FailPopupAnimation", GameObject.Find ("LevelFailed"));
			}
		}
		// StoreFromTarget is read here but left set, so PopupReverseAnimStore also sees it and
		// re-shows the target popup.
		if(StaticVariables.StoreFromTarget){
			LevelTargetPopup.SetActive (true);
		}
		// This runs after the re-check above, so a special button the check just showed is hidden
		// again when the store came from the unlock popup.
		if (StaticVariables.StoreFromUnlockItemPopup) {
			specialBtn.SetActive (false);
			StaticVariables.StoreFromUnlockItemPopup = false;
		}
	}

	/// <summary>
	/// Waits 0.5 s and then bounces in the target popup with PopupAnimation, which ends with time
	/// frozen.
	/// </summary>
	IEnumerator LevelTargetActive(){
		yield return new WaitForSeconds (0.5f);
		StartCoroutine (PopupAnimation (LevelTargetPopup));
	}
	/// <summary>
	/// Store slide-out, the same motion as PopupReverseAnimation, about 0.52 s.
	/// </summary>
	IEnumerator PopupReverseAnimStore(GameObject image)
	{
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0f,20f,0f);
		image.GetComponent<TweenPosition>().duration = 0.1f;
		image.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds (0.1f);
		Destroy(image.GetComponent<TweenPosition>());
		yield return new WaitForSeconds (0.02f);
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(0f,-800f,0f);
		image.GetComponent<TweenPosition>().duration = 0.4f;
		image.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds (0.4f);
		Destroy(image.GetComponent<TweenPosition>());
		print ("StoreFromTarget"+StaticVariables.StoreFromTarget);

		// Outside the target-screen path the dim backdrop is removed; otherwise the target popup
		// is activated again.
		if(StaticVariables.StoreFromTarget == false){
			TransBG.SetActive(false);
		}else {
			LevelTargetPopup.SetActive(true);
		}
	}

}
