/*
 * Moves shopping items that touch the shopper bag into the bag, then runs a timed coroutine that
 * either closes the customer's order or spawns the next item for the selected category.
 * OnTriggerEnter2D reacts only when this component sits on an object named "ShopperBag" and the
 * item has no running iTween. It locks the item, tweens it into the bag and starts
 * NextItemInstantiate by name. The coroutine counts the purchase in StaticVariables and either
 * opens the payment popup or picks a fresh RandomItem and instantiates its prefab. A per-category
 * PlayerPrefs "BarCodeN" flag chooses between the barcode scanner and the keypad; the keypad path
 * runs ResetButtonTouch, which calls HintPositionFindAndSet to read the price lists with the
 * RandomItem chosen here.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

/// <summary>
/// Every rule in this component is keyed by CatergorySelect 1 to 5; any other value skips the
/// per-category steps in each method.
/// </summary>
public class CollisionDetection : MonoBehaviour
{
		public GameObject ShopperBag;
		public GameObject BarCodeScanner;
		/// <summary>
		/// Prefabs indexed by category minus one, so categories 1 to 5 read entries 0 to 4 and the
		/// array needs at least five entries.
		/// </summary>
		public GameObject[] PurchaseItem;
		/// <summary>
		/// Must carry a ParticleSystem; it is played after each bagging in category 1 and when an
		/// order ends.
		/// </summary>
		public GameObject ShopperBagPar;
		/// <summary>
		/// Last item spawned by the coroutine; it is kept across yields so its tag can be cleared
		/// seconds later, and a second run of the coroutine replaces it.
		/// </summary>
		private GameObject NextItem;
		public GameObject LevelComplete;
		public GameObject NextCustomer;
		public GameObject TotalButtonObj;
		public GameObject ClearButton;
		/// <summary>
		/// popup1 opens from ResetButtonTouch in keypad mode; popup2, popup5 and popup6 open for
		/// PaymentType 1, 2 and 3 when an order ends.
		/// </summary>
		public GameObject popup1;
		public GameObject popup2;
		public GameObject popup5;
		public GameObject popup6;
		public GameObject CustomerPoint;
		/// <summary>
		/// Button0 to Button9 and ButtonDot form the keypad; ResetButtonTouch enables each one, so
		/// each needs a Button component.
		/// </summary>
		public GameObject Button0;
		public GameObject Button1;
		public GameObject Button2;
		public GameObject Button3;
		public GameObject Button4;
		public GameObject Button5;
		public GameObject Button6;
		public GameObject Button7;
		public GameObject Button8;
		public GameObject Button9;
		public GameObject ButtonDot;
		/// <summary>
		/// Placed by HintPositionFindAndSet over one of nine keypad positions and shown only below
		/// level 3.
		/// </summary>
		public GameObject HintObj;
		public GameObject ShopperHint;
		public GameObject BarCodeHint;


		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		/// <summary>
		/// Items are told apart only by their clone name, PurchaseItem1(Clone) to
		/// PurchaseItem5(Clone). Any other name, any other host object, or an item with an active
		/// iTween falls through with no effect. The iTween.Count test keeps an item that is still
		/// being tweened from being bagged twice.
		/// </summary>
		void OnTriggerEnter2D (Collider2D collisionObject)
		{
				if ((gameObject.name == "ShopperBag") && (collisionObject.name == "PurchaseItem1(Clone)" && iTween.Count (collisionObject.gameObject) <= 0)) {					
						// The tag is changed and the collider turned off before any tween starts,
						// so this item raises no further trigger on the bag while it animates.
						collisionObject.tag = "NotMove";
						collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
						// Reparenting comes before the tweens because they use "islocal", so the
						// target points are measured from the bag.
						collisionObject.transform.SetParent (this.gameObject.transform);
						// The item slides to (-113, 173) in 0.5 s. After a 0.5 s delay it shrinks
						// to zero scale over 1 s while moving to (-6, 40) in the first half of
						// that second, so it reaches the bag's centre at 1.0 s and is invisible at
						// 1.5 s.
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-113, 173), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));	
						iTween.ScaleTo (collisionObject.gameObject, iTween.Hash ("delay", 0.5f, "time", 1f, "scale", Vector3.zero));
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("delay", 0.5f, "position", new Vector3 (-6, 40), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
						// Started by its string name, so renaming NextItemInstantiate breaks this
						// call with no compile error; the bagged item is passed in so the
						// coroutine can destroy it.
						StartCoroutine ("NextItemInstantiate", collisionObject.gameObject);

				} else if ((gameObject.name == "ShopperBag") && (collisionObject.name == "PurchaseItem2(Clone)" && iTween.Count (collisionObject.gameObject) <= 0)) {
						collisionObject.tag = "NotMove";
						// Branches 2 to 5 repeat branch 1 except that the reparent comes before
						// the collider is disabled; any change to one branch should be made to all
						// five.
						collisionObject.transform.SetParent (this.gameObject.transform);
						collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-113, 173), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));	
						iTween.ScaleTo (collisionObject.gameObject, iTween.Hash ("delay", 0.5f, "time", 1f, "scale", Vector3.zero));
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("delay", 0.5f, "position", new Vector3 (-6, 40), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
						StartCoroutine ("NextItemInstantiate", collisionObject.gameObject);

				} else if ((gameObject.name == "ShopperBag") && (collisionObject.name == "PurchaseItem3(Clone)" && iTween.Count (collisionObject.gameObject) <= 0)) {
						collisionObject.tag = "NotMove";
						collisionObject.transform.SetParent (this.gameObject.transform);
						collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-113, 173), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));	
						iTween.ScaleTo (collisionObject.gameObject, iTween.Hash ("delay", 0.5f, "time", 1f, "scale", Vector3.zero));
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("delay", 0.5f, "position", new Vector3 (-6, 40), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
						StartCoroutine ("NextItemInstantiate", collisionObject.gameObject);

				} else if ((gameObject.name == "ShopperBag") && (collisionObject.name == "PurchaseItem4(Clone)" && iTween.Count (collisionObject.gameObject) <= 0)) {
						collisionObject.tag = "NotMove";
						collisionObject.transform.SetParent (this.gameObject.transform);
						collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-113, 173), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));	
						iTween.ScaleTo (collisionObject.gameObject, iTween.Hash ("delay", 0.5f, "time", 1f, "scale", Vector3.zero));
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("delay", 0.5f, "position", new Vector3 (-6, 40), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
						StartCoroutine ("NextItemInstantiate", collisionObject.gameObject);

				} else if ((gameObject.name == "ShopperBag") && (collisionObject.name == "PurchaseItem5(Clone)" && iTween.Count (collisionObject.gameObject) <= 0)) {
						collisionObject.tag = "NotMove";
						collisionObject.transform.SetParent (this.gameObject.transform);
						collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-113, 173), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));	
						iTween.ScaleTo (collisionObject.gameObject, iTween.Hash ("delay", 0.5f, "time", 1f, "scale", Vector3.zero));
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("delay", 0.5f, "position", new Vector3 (-6, 40), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));					
						StartCoroutine ("NextItemInstantiate", collisionObject.gameObject);
				}
		}

		/// <summary>
		/// Runs once per bagged item. It hides the hints, counts the item, and then ends the order
		/// if the limit is reached; if not, it spawns the next item for the current category. Its
		/// waits spread the steps over roughly 3.5 to 4.7 seconds, and the belt flag, the scanner
		/// collider and the keypad are changed at set points within that time.
		/// </summary>
		IEnumerator NextItemInstantiate (GameObject obj)
		{					
				// The short wait lets the bagging tweens begin before the hints disappear.
				yield return new WaitForSeconds (0.1f);
				ShopperHint.SetActive (false);
				// The barcode hint is hidden only when the current category runs in scanner mode
				// (its flag is 1); in keypad mode it is left as it is.
				if (StaticVariables.CatergorySelect == 1 && PlayerPrefs.GetInt ("BarCode1") == 1) {
						BarCodeHint.SetActive (false);
				} else if (StaticVariables.CatergorySelect == 2 && PlayerPrefs.GetInt ("BarCode2") == 1) {
						BarCodeHint.SetActive (false);
				} else if (StaticVariables.CatergorySelect == 3 && PlayerPrefs.GetInt ("BarCode3") == 1) {
						BarCodeHint.SetActive (false);
				} else if (StaticVariables.CatergorySelect == 4 && PlayerPrefs.GetInt ("BarCode4") == 1) {
						BarCodeHint.SetActive (false);
				} else if (StaticVariables.CatergorySelect == 5 && PlayerPrefs.GetInt ("BarCode5") == 1) {
						BarCodeHint.SetActive (false);
				}				

				// Equality with the order limit ends the order. For example, with a limit of 3 the
				// first two items take the spawn branches and the third makes the count 3 and
				// opens payment.
				StaticVariables.CustomerItemsPurchased++;
				if (StaticVariables.restrictNoOfOrdersForCustomer == StaticVariables.CustomerItemsPurchased) {
						StaticVariables.CustomerDonePurchasing++;
						// PaymentType values other than 1, 2 or 3 open no popup, but the customer
						// point and list button below are still enabled.
						if (StaticVariables.PaymentType == 1) {
								popup2.SetActive (true);
						} else if (StaticVariables.PaymentType == 2) {	
								popup5.SetActive (true);
						} else if (StaticVariables.PaymentType == 3) {	
								popup6.SetActive (true);
						}
						print ("Tap On Character For Payment");
						CustomerPoint.SetActive (true);
						// Re-enables the first child of the object named "CustomersList"; that
						// child must have a Button component.
						GameObject.Find ("CustomersList").transform.GetChild (0).gameObject.GetComponent<Button> ().interactable = true;
						// The bag waits 1 s, plays its particles, waits 1.2 s more, then slides to
						// local x 450 in 0.5 s.
						yield return new WaitForSeconds (1f);
						ShopperBagPar.GetComponent<ParticleSystem> ().Play ();
						yield return new WaitForSeconds (1.2f);
						iTween.MoveTo (ShopperBag.gameObject, iTween.Hash ("x", 450, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
						// In scanner mode the scanner collider is turned back on after the order
						// ends; in keypad mode nothing changes here.
						if (StaticVariables.CatergorySelect == 1 && PlayerPrefs.GetInt ("BarCode1") == 1) {
								BarCodeScanner.GetComponent<BoxCollider2D> ().enabled = true;
						} else if (StaticVariables.CatergorySelect == 2 && PlayerPrefs.GetInt ("BarCode2") == 1) {
							
								BarCodeScanner.GetComponent<BoxCollider2D> ().enabled = true;
						} else if (StaticVariables.CatergorySelect == 3 && PlayerPrefs.GetInt ("BarCode3") == 1) {
								BarCodeScanner.GetComponent<BoxCollider2D> ().enabled = true;
						} else if (StaticVariables.CatergorySelect == 4 && PlayerPrefs.GetInt ("BarCode4") == 1) {
								BarCodeScanner.GetComponent<BoxCollider2D> ().enabled = true;
						} else if (StaticVariables.CatergorySelect == 5 && PlayerPrefs.GetInt ("BarCode5") == 1) {
								BarCodeScanner.GetComponent<BoxCollider2D> ().enabled = true;
						}

				} else if (StaticVariables.CatergorySelect == 1) {
						// Integer Range excludes its maximum, so the group is 1 or 2; it picks
						// both the sprite folder and the price list HintPositionFindAndSet reads.
						StaticVariables.RandomGroupItem = UnityEngine.Random.Range (1, 3);
						// Gives 1 to 8, always differing from the previous item; the result
						// indexes ItemsPriceList1 or ItemsPriceList2 as RandomItem minus 1.
						StaticVariables.RandomItem = NewRandomItem ();		

						yield return new WaitForSeconds (1f);
						ShopperBagPar.GetComponent<ParticleSystem> ().Play ();
						yield return new WaitForSeconds (1.2f);
						iTween.MoveTo (ShopperBag.gameObject, iTween.Hash ("x", 450, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
						// PauseBelt is false from this point until it is set true 3.5 s after the
						// spawn; categories 2 to 5 use the same 3.5 s after the bag moves.
						StaticVariables.PauseBelt = false;
						NextItem = Instantiate (PurchaseItem [0]);	
						// Builds a path from group and item; for example, group 2 and item 5 give
						// "Gameplay/Vegetable_shopper/2/5". Resources.Load returns null for a
						// missing sprite, which leaves the Image blank.
						NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Vegetable_shopper/" + StaticVariables.RandomGroupItem + "/" + StaticVariables.RandomItem);
						// worldPositionStays keeps the world pose during reparenting, but scale
						// and local position are then overwritten, so the item always starts at
						// (-700, -130) under "Items".
						NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
						NextItem.transform.localScale = new Vector3 (1f, 1f, 1f);
						NextItem.transform.localPosition = new Vector3 (-700f, -130, 0);						
								
						// In category 1 the bagged item is destroyed only after the next item
						// exists; categories 2 to 5 destroy it after the scanner or keypad is set
						// up.
						Destroy (obj.gameObject);
						yield return new WaitForSeconds (2.5f);
						// The clone keeps the prefab's tag for 2.5 s before being set to
						// "Untagged".
						NextItem.tag = "Untagged";	
						yield return new WaitForSeconds (1f);
						StaticVariables.PauseBelt = true;						
						// Scanner mode re-enables the scanner and its hint; keypad mode (flag 0)
						// unlocks the keypad and the clear button. Any other stored value does
						// neither.
						if (PlayerPrefs.GetInt ("BarCode1") == 1) {
								BarCodeScanner.GetComponent<BoxCollider2D> ().enabled = true;
								BarCodeHint.SetActive (true);
						} else if (PlayerPrefs.GetInt ("BarCode1") == 0) {
								ResetButtonTouch ();
								ClearButton.GetComponent<Button> ().interactable = true;

						}
				} else if (StaticVariables.CatergorySelect == 2) {
						// Categories 2 to 5 draw 1 to 16 and leave RandomGroupItem unchanged;
						// HintPositionFindAndSet ignores the group outside category 1.
						StaticVariables.RandomItem = NewRandomItem2 ();
						// Unlike category 1, there are no particles and only a 1 s wait before the
						// bag moves, and scanner or keypad setup happens right after that move
						// instead of 3.5 s later.
						StaticVariables.PauseBelt = false;
						NextItem = Instantiate (PurchaseItem [1]);	
						NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Vegetable_shopper/Food-Item/" + StaticVariables.RandomItem);
						NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
						NextItem.transform.localScale = new Vector3 (1f, 1f, 1f);
						NextItem.transform.localPosition = new Vector3 (-700f, -130, 0);
						yield return new WaitForSeconds (1f);
						iTween.MoveTo (ShopperBag.gameObject, iTween.Hash ("x", 450, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
						if (PlayerPrefs.GetInt ("BarCode2") == 1) {
								BarCodeScanner.GetComponent<BoxCollider2D> ().enabled = true;
								BarCodeHint.SetActive (true);
						} else if (PlayerPrefs.GetInt ("BarCode2") == 0) {
								ResetButtonTouch ();
								ClearButton.GetComponent<Button> ().interactable = true;

						}
						// The bagged item is destroyed only after the bag has moved away and input
						// has been re-enabled.
						Destroy (obj.gameObject);
						yield return new WaitForSeconds (2.5f);
						NextItem.tag = "Untagged";		
						yield return new WaitForSeconds (1f);
						StaticVariables.PauseBelt = true;
						
				} else if (StaticVariables.CatergorySelect == 3) {
						// Same sequence as category 2, with the GroceryItems folder, prefab entry
						// 2 and flag BarCode3.
						StaticVariables.RandomItem = NewRandomItem2 ();
						StaticVariables.PauseBelt = false;
						NextItem = Instantiate (PurchaseItem [2]);	
						NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Vegetable_shopper/GroceryItems/" + StaticVariables.RandomItem);
						NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
						NextItem.transform.localScale = new Vector3 (1f, 1f, 1f);
						NextItem.transform.localPosition = new Vector3 (-700f, -130, 0);
						yield return new WaitForSeconds (1f);
						iTween.MoveTo (ShopperBag.gameObject, iTween.Hash ("x", 450, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
						if (PlayerPrefs.GetInt ("BarCode3") == 1) {
								BarCodeScanner.GetComponent<BoxCollider2D> ().enabled = true;
								BarCodeHint.SetActive (true);
						} else if (PlayerPrefs.GetInt ("BarCode3") == 0) {
								ResetButtonTouch ();
								ClearButton.GetComponent<Button> ().interactable = true;

						}
						Destroy (obj.gameObject);
						yield return new WaitForSeconds (2.5f);
						NextItem.tag = "Untagged";		
						yield return new WaitForSeconds (1f);
						StaticVariables.PauseBelt = true;

				} else if (StaticVariables.CatergorySelect == 4) {
						// Same sequence as category 2, with the Candies folder, prefab entry 3 and
						// flag BarCode4.
						StaticVariables.RandomItem = NewRandomItem2 ();
						StaticVariables.PauseBelt = false;
						NextItem = Instantiate (PurchaseItem [3]);	
						NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Vegetable_shopper/Candies/" + StaticVariables.RandomItem);
						NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
						NextItem.transform.localScale = new Vector3 (1f, 1f, 1f);
						NextItem.transform.localPosition = new Vector3 (-700f, -130, 0);
						yield return new WaitForSeconds (1f);
						iTween.MoveTo (ShopperBag.gameObject, iTween.Hash ("x", 450, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
						if (PlayerPrefs.GetInt ("BarCode4") == 1) {
								BarCodeScanner.GetComponent<BoxCollider2D> ().enabled = true;
								BarCodeHint.SetActive (true);
						} else if (PlayerPrefs.GetInt ("BarCode4") == 0) {
								ResetButtonTouch ();
								ClearButton.GetComponent<Button> ().interactable = true;

						}
						Destroy (obj.gameObject);
						yield return new WaitForSeconds (2.5f);
						NextItem.tag = "Untagged";		
						yield return new WaitForSeconds (1f);
						StaticVariables.PauseBelt = true;

				} else if (StaticVariables.CatergorySelect == 5) {
						// Same sequence as category 2, with the Electronics folder, prefab entry 4
						// and flag BarCode5.
						StaticVariables.RandomItem = NewRandomItem2 ();
						StaticVariables.PauseBelt = false;
						NextItem = Instantiate (PurchaseItem [4]);	
						NextItem.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay/Vegetable_shopper/Electronics/" + StaticVariables.RandomItem);
						NextItem.transform.SetParent (GameObject.Find ("Items").transform, true);
						NextItem.transform.localScale = new Vector3 (1f, 1f, 1f);
						NextItem.transform.localPosition = new Vector3 (-700f, -130, 0);
						yield return new WaitForSeconds (1f);
						iTween.MoveTo (ShopperBag.gameObject, iTween.Hash ("x", 450, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
						if (PlayerPrefs.GetInt ("BarCode5") == 1) {
								BarCodeScanner.GetComponent<BoxCollider2D> ().enabled = true;
								BarCodeHint.SetActive (true);
						} else if (PlayerPrefs.GetInt ("BarCode5") == 0) {
								ResetButtonTouch ();
								ClearButton.GetComponent<Button> ().interactable = true;

						}
						Destroy (obj.gameObject);
						yield return new WaitForSeconds (2.5f);
						NextItem.tag = "Untagged";		
						yield return new WaitForSeconds (1f);
						StaticVariables.PauseBelt = true;
				}

		}

		/// <summary>
		/// Unlocks all eleven keypad buttons and places the hint. The hint is shown only when
		/// CurrentLevel is below 3, but its position is set at every level. It is called from the
		/// coroutine only in keypad mode, so popup1 opens on that path.
		/// </summary>
		public void ResetButtonTouch ()
		{
				Button0.GetComponent<Button> ().interactable = true;
				Button1.GetComponent<Button> ().interactable = true;
				Button2.GetComponent<Button> ().interactable = true;
				Button3.GetComponent<Button> ().interactable = true;
				Button4.GetComponent<Button> ().interactable = true;
				Button5.GetComponent<Button> ().interactable = true;
				Button6.GetComponent<Button> ().interactable = true;
				Button7.GetComponent<Button> ().interactable = true;
				Button8.GetComponent<Button> ().interactable = true;
				Button9.GetComponent<Button> ().interactable = true;
				ButtonDot.GetComponent<Button> ().interactable = true;
				if (StaticVariables.CurrentLevel < 3) {
						HintObj.SetActive (true);
				}
				// Must run after the coroutine has stored the new RandomItem (and, in category 1,
				// RandomGroupItem), or the hint points at the key for the previous item.
				HintPositionFindAndSet ();
				// popup1 opens only in keypad mode, when the current category's flag is 0.
				if (StaticVariables.CatergorySelect == 1 && PlayerPrefs.GetInt ("BarCode1") == 0) {
						popup1.SetActive (true);
				} else if (StaticVariables.CatergorySelect == 2 && PlayerPrefs.GetInt ("BarCode2") == 0) {
						popup1.SetActive (true);
				} else if (StaticVariables.CatergorySelect == 3 && PlayerPrefs.GetInt ("BarCode3") == 0) {
						popup1.SetActive (true);
				} else if (StaticVariables.CatergorySelect == 4 && PlayerPrefs.GetInt ("BarCode4") == 0) {
						popup1.SetActive (true);
				} else if (StaticVariables.CatergorySelect == 5 && PlayerPrefs.GetInt ("BarCode5") == 0) {
						popup1.SetActive (true);
				}
		}

		/// <summary>
		/// Reads the first character of the current item's price string, at index RandomItem minus
		/// 1. It then places the hint on a 3 by 3 keypad grid. Digits 1, 4 and 7 map to x -55,
		/// digits 2, 5 and 8 to x 15, and digits 3, 6 and 9 to x 85. Digits 1 to 3 map to y -50,
		/// digits 4 to 6 to y 0, and digits 7 to 9 to y 50. For example, a price string starting
		/// with '4' puts the hint at (-55, 0).
		/// </summary>
		public void HintPositionFindAndSet ()
		{
				if (StaticVariables.CatergorySelect == 1) {
						if (StaticVariables.RandomGroupItem == 1) {
								// RandomItem is 1-based, so a list must hold at least 8 entries
								// for groups 1 and 2, and 16 for the other categories.
								string datavalue = StaticVariables.ItemsPriceList1 [StaticVariables.RandomItem - 1];
								// A leading '0' or any non-digit leaves the hint where it was; an
								// empty price string makes the index throw.
								if (datavalue [0] == '1') {
										HintObj.transform.localPosition = new Vector2 (-55, -50);
								} else if (datavalue [0] == '2') {
										HintObj.transform.localPosition = new Vector2 (15, -50);
								} else if (datavalue [0] == '3') {
										HintObj.transform.localPosition = new Vector2 (85, -50);
								} else if (datavalue [0] == '4') {
										HintObj.transform.localPosition = new Vector2 (-55, +0);
								} else if (datavalue [0] == '5') {
										HintObj.transform.localPosition = new Vector2 (15, +0);
								} else if (datavalue [0] == '6') {
										HintObj.transform.localPosition = new Vector2 (85, +0);
								} else if (datavalue [0] == '7') {
										HintObj.transform.localPosition = new Vector2 (-55, 50);
								} else if (datavalue [0] == '8') {
										HintObj.transform.localPosition = new Vector2 (15, 50);
								} else if (datavalue [0] == '9') {
										HintObj.transform.localPosition = new Vector2 (85, 50);
								}
						} else if (StaticVariables.RandomGroupItem == 2) {
								// Group 2 uses ItemsPriceList2 with the same digit-to-position
								// mapping as group 1; other group values leave the hint unmoved.
								string datavalue = StaticVariables.ItemsPriceList2 [StaticVariables.RandomItem - 1];
								if (datavalue [0] == '1') {
										HintObj.transform.localPosition = new Vector2 (-55, -50);
								} else if (datavalue [0] == '2') {
										HintObj.transform.localPosition = new Vector2 (15, -50);
								} else if (datavalue [0] == '3') {
										HintObj.transform.localPosition = new Vector2 (85, -50);
								} else if (datavalue [0] == '4') {
										HintObj.transform.localPosition = new Vector2 (-55, +0);
								} else if (datavalue [0] == '5') {
										HintObj.transform.localPosition = new Vector2 (15, +0);
								} else if (datavalue [0] == '6') {
										HintObj.transform.localPosition = new Vector2 (85, +0);
								} else if (datavalue [0] == '7') {
										HintObj.transform.localPosition = new Vector2 (-55, 50);
								} else if (datavalue [0] == '8') {
										HintObj.transform.localPosition = new Vector2 (15, 50);
								} else if (datavalue [0] == '9') {
										HintObj.transform.localPosition = new Vector2 (85, 50);
								}
						}
				} else if (StaticVariables.CatergorySelect == 2) {
						// Categories 2 to 5 each read their own price list and skip the group
						// check.
						string datavalue = StaticVariables.ItemsPriceListForFood [StaticVariables.RandomItem - 1];
						if (datavalue [0] == '1') {
								HintObj.transform.localPosition = new Vector2 (-55, -50);
						} else if (datavalue [0] == '2') {
								HintObj.transform.localPosition = new Vector2 (15, -50);
						} else if (datavalue [0] == '3') {
								HintObj.transform.localPosition = new Vector2 (85, -50);
						} else if (datavalue [0] == '4') {
								HintObj.transform.localPosition = new Vector2 (-55, +0);
						} else if (datavalue [0] == '5') {
								HintObj.transform.localPosition = new Vector2 (15, +0);
						} else if (datavalue [0] == '6') {
								HintObj.transform.localPosition = new Vector2 (85, +0);
						} else if (datavalue [0] == '7') {
								HintObj.transform.localPosition = new Vector2 (-55, 50);
						} else if (datavalue [0] == '8') {
								HintObj.transform.localPosition = new Vector2 (15, 50);
						} else if (datavalue [0] == '9') {
								HintObj.transform.localPosition = new Vector2 (85, 50);
						}

				} else if (StaticVariables.CatergorySelect == 3) {
						string datavalue = StaticVariables.ItemsPriceListForGrocery [StaticVariables.RandomItem - 1];
						if (datavalue [0] == '1') {
								HintObj.transform.localPosition = new Vector2 (-55, -50);
						} else if (datavalue [0] == '2') {
								HintObj.transform.localPosition = new Vector2 (15, -50);
						} else if (datavalue [0] == '3') {
								HintObj.transform.localPosition = new Vector2 (85, -50);
						} else if (datavalue [0] == '4') {
								HintObj.transform.localPosition = new Vector2 (-55, +0);
						} else if (datavalue [0] == '5') {
								HintObj.transform.localPosition = new Vector2 (15, +0);
						} else if (datavalue [0] == '6') {
								HintObj.transform.localPosition = new Vector2 (85, +0);
						} else if (datavalue [0] == '7') {
								HintObj.transform.localPosition = new Vector2 (-55, 50);
						} else if (datavalue [0] == '8') {
								HintObj.transform.localPosition = new Vector2 (15, 50);
						} else if (datavalue [0] == '9') {
								HintObj.transform.localPosition = new Vector2 (85, 50);
						}
			
				} else if (StaticVariables.CatergorySelect == 4) {
						string datavalue = StaticVariables.ItemsPriceListForCandies [StaticVariables.RandomItem - 1];
						if (datavalue [0] == '1') {
								HintObj.transform.localPosition = new Vector2 (-55, -50);
						} else if (datavalue [0] == '2') {
								HintObj.transform.localPosition = new Vector2 (15, -50);
						} else if (datavalue [0] == '3') {
								HintObj.transform.localPosition = new Vector2 (85, -50);
						} else if (datavalue [0] == '4') {
								HintObj.transform.localPosition = new Vector2 (-55, +0);
						} else if (datavalue [0] == '5') {
								HintObj.transform.localPosition = new Vector2 (15, +0);
						} else if (datavalue [0] == '6') {
								HintObj.transform.localPosition = new Vector2 (85, +0);
						} else if (datavalue [0] == '7') {
								HintObj.transform.localPosition = new Vector2 (-55, 50);
						} else if (datavalue [0] == '8') {
								HintObj.transform.localPosition = new Vector2 (15, 50);
						} else if (datavalue [0] == '9') {
								HintObj.transform.localPosition = new Vector2 (85, 50);
						}
				} else if (StaticVariables.CatergorySelect == 5) {
						string datavalue = StaticVariables.ItemsPriceListForElectronics [StaticVariables.RandomItem - 1];
						if (datavalue [0] == '1') {
								HintObj.transform.localPosition = new Vector2 (-55, -50);
						} else if (datavalue [0] == '2') {
								HintObj.transform.localPosition = new Vector2 (15, -50);
						} else if (datavalue [0] == '3') {
								HintObj.transform.localPosition = new Vector2 (85, -50);
						} else if (datavalue [0] == '4') {
								HintObj.transform.localPosition = new Vector2 (-55, +0);
						} else if (datavalue [0] == '5') {
								HintObj.transform.localPosition = new Vector2 (15, +0);
						} else if (datavalue [0] == '6') {
								HintObj.transform.localPosition = new Vector2 (85, +0);
						} else if (datavalue [0] == '7') {
								HintObj.transform.localPosition = new Vector2 (-55, 50);
						} else if (datavalue [0] == '8') {
								HintObj.transform.localPosition = new Vector2 (15, 50);
						} else if (datavalue [0] == '9') {
								HintObj.transform.localPosition = new Vector2 (85, 50);
						}
				}
		}

		/// <summary>
		/// Draws 1 to 8 (Range excludes 9). If the draw equals the current
		/// StaticVariables.RandomItem it recurses and draws again, so consecutive items in category
		/// 1 always differ. Each retry succeeds with probability 7/8, so deep recursion is very
		/// unlikely.
		/// </summary>
		private  int NewRandomItem ()
		{			
				int Itemrandom = UnityEngine.Random.Range (1, 9);
				if (StaticVariables.RandomItem != Itemrandom) {
						return Itemrandom;
				} else
						return NewRandomItem ();
		}
	 

		/// <summary>
		/// Draws 1 to 16 (Range excludes 17) and rejects a repeat of the current item the same way.
		/// </summary>
		private  int NewRandomItem2 ()
		{			
				int Itemrandom = UnityEngine.Random.Range (1, 17);
				if (StaticVariables.RandomItem != Itemrandom) {
						return Itemrandom;
				} else
						return NewRandomItem2 ();
		}		
}
