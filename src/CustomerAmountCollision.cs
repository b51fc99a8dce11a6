/*
 * Acts as a drop target in a checkout game, and its own GameObject name picks which drop it
 * accepts. A note whose name matches its slot (for example "20" into "20Dollar") is locked in
 * place. Its value is added to StaticVariables.CustomerAmountCount, and it is tweened under
 * CustomerCollection. CheckCustomerAmountGiven then compares that running total to
 * CustomerHaveRupees and, on an exact match, starts ReturnCash. ReturnCash either closes the sale
 * when no change is due, or shows change hints picked by CatergorySelect and the BarCodeN
 * PlayerPrefs flag and spawns one piece of each denomination. Card and phone drops on the scanner
 * objects instead run CreditCardAnimation or NFCAnimation, and the NFC path ends by updating the
 * customers-done count and sending NewCustomerCome to CalculationObj.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class CustomerAmountCollision : MonoBehaviour {
	/// <summary>
	/// Denomination prefabs, from Dollar1 through Cent1; whenever change is due, ReturnCash
	/// instantiates exactly one copy of each of these twelve, whatever the amount.
	/// </summary>
	public GameObject Dollar1;
	public GameObject Dollar2;
	public GameObject Dollar5;
	public GameObject Dollar10;
	public GameObject Dollar20;
	public GameObject Dollar50;
	public GameObject Dollar100;
	public GameObject Cent50;
	public GameObject Cent25;
	public GameObject Cent10;
	public GameObject Cent5;
	public GameObject Cent1;
	/// <summary>
	/// Parent for every spawned change piece except the 1-dollar copy, which ReturnCash places
	/// under the object found by the name "ReturnRupees".
	/// </summary>
	public GameObject ReturnAmountParent;
	public GameObject CashCollectHint;
	public GameObject CashReturnHint;
	/// <summary>
	/// Shown 2 seconds after a credit card is dropped on the scanner, at the end of
	/// CreditCardAnimation.
	/// </summary>
	public GameObject atmCalculator;
	public GameObject CalculationObj;
	public GameObject ReturnTextObj;
	public GameObject ReturnBarText;
	public GameObject CashCollectHint2;
	
	public GameObject CashReturnHint2;
	public GameObject CreditCardHint;
	public GameObject nfcMobileHint;
	/// <summary>
	/// Its Text component is set to StaticVariables.CustomerDonePurchasing near the end of
	/// NFCAnimation.
	/// </summary>
	public GameObject NoOfCustomersDone;

	public GameObject ReturnTextCal;
	public GameObject ReturnTextCalShow;
	public GameObject Cash1;
	public GameObject Cash2;
	public GameObject creditCard2;

	public GameObject CashSlipHint;
	public GameObject CashSlipHint2;
	public GameObject popup4;
	public GameObject CashSlip;
	void Start () 
		{
		
	}
	
	void Update () 
		{
	
	}
	/// <summary>
	/// A branch runs only when both names match and the entering object has no running iTween, so a
	/// note that is still sliding (for example one that ItemsDrag.EndDrag is moving back) is not
	/// counted on the way.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collisionObject)
		{
			if (name == "20Dollar" && collisionObject.name == "20" && iTween.Count (collisionObject.gameObject) <= 0)
				{
					// The NotMove tag makes ItemsDrag ignore this note from now on, so a counted
					// note cannot be dragged out and dropped again to be added twice.
					collisionObject.tag = "NotMove";
					StaticVariables.CustomerAmountCount += 20;
			
					// The note is reparented before the tween so that the local target position is
					// measured from CustomerCollection; GameObject.Find runs on every drop and
					// needs that object active.
					collisionObject.transform.SetParent (GameObject.Find ("CustomerCollection").transform);
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (126.7f, 69.5f), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
					// This check runs after each accepted note. For example, with
					// CustomerHaveRupees at 35, a 20 and then a 10 leave the total at 30 and
					// nothing happens; the 5 brings it to 35 and starts the change step.
					CheckCustomerAmountGiven ();
				}
			else if (name == "10Dollar" && collisionObject.name == "10" && iTween.Count (collisionObject.gameObject) <= 0)
				{
					collisionObject.tag = "NotMove";
					StaticVariables.CustomerAmountCount += 10;
					collisionObject.transform.SetParent (GameObject.Find ("CustomerCollection").transform);
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (61.3f, 69.2f), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
					CheckCustomerAmountGiven ();
				}
			else if (name == "5Dollar" && collisionObject.name == "5" && iTween.Count (collisionObject.gameObject) <= 0)
				{
					collisionObject.tag = "NotMove";
					StaticVariables.CustomerAmountCount += 5;
					collisionObject.transform.SetParent (GameObject.Find ("CustomerCollection").transform);
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-4f, 67.7f), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
					CheckCustomerAmountGiven ();
				}
			else if (name == "2Dollar" && collisionObject.name == "2" && iTween.Count (collisionObject.gameObject) <= 0)
				{
					collisionObject.tag = "NotMove";
					collisionObject.transform.SetParent (GameObject.Find ("CustomerCollection").transform);
					StaticVariables.CustomerAmountCount += 2;
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-66.2f, 67.5f), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
					CheckCustomerAmountGiven ();
				}
			else if (name == "1Dollar" && collisionObject.name == "1" && iTween.Count (collisionObject.gameObject) <= 0)
				{
					collisionObject.tag = "NotMove";
					StaticVariables.CustomerAmountCount += 1;
					collisionObject.transform.SetParent (GameObject.Find ("CustomerCollection").transform);
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-131f, 69f), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
					CheckCustomerAmountGiven ();
				}
		else if (name == "ATMScannerMachine" && collisionObject.name == "CreditCard" && iTween.Count (collisionObject.gameObject) <= 0)
				{
					// The card is hidden and this machine's first child is shown and tweened after
					// a 1-second delay, so this object needs at least one child.
					collisionObject.tag = "NotMove";
					CreditCardHint.SetActive (false);
					collisionObject.gameObject.SetActive (false);
					gameObject.transform.GetChild (0).gameObject.SetActive (true);
					iTween.MoveTo (gameObject.transform.GetChild (0).gameObject, iTween.Hash ("delay", 1f, "position", new Vector3 (40f, 36f), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
					StartCoroutine ("CreditCardAnimation",collisionObject.gameObject);
				}	
		else if (name == "NFCMAchine" && collisionObject.name == "NFCMobile" && iTween.Count (collisionObject.gameObject) <= 0)
		{
			collisionObject.tag = "NotMove";
			// The phone is parented to the reader so that the local-position tween in NFCAnimation
			// is measured from the reader.
			collisionObject.transform.SetParent (gameObject.transform);

			nfcMobileHint.SetActive (false);
			StartCoroutine ("NFCAnimation",collisionObject.gameObject);

		
		}

	
		}
	/// <summary>
	/// Only exact equality triggers the change step; a total that passes CustomerHaveRupees does
	/// not match and is not reset here.
	/// </summary>
	void CheckCustomerAmountGiven()
		{
			print ("CustomerAmountCount" + StaticVariables.CustomerAmountCount +"          " +"CustomerHave" +StaticVariables.CustomerHaveRupees);
			if(StaticVariables.CustomerHaveRupees == StaticVariables.CustomerAmountCount)
				{

			         
					// The coroutine's first step is a 0.2-second wait, so the total below is
					// already zeroed before ReturnCash does any work.
					StartCoroutine ("ReturnCash");
				CashCollectHint.SetActive (false);
				CashCollectHint2.SetActive (false);
				StaticVariables.CustomerAmountCount = 0;
				}
		}
	/// <summary>
	/// After 0.1 seconds the hidden card is given a fixed small scale, position and 80-degree
	/// rotation, and its tag goes back to Untagged so that drags accept it again; 2 seconds later
	/// atmCalculator appears.
	/// </summary>
	IEnumerator CreditCardAnimation(GameObject obj)
		{
			yield return new WaitForSeconds (0.1f);
			obj.transform.localScale = new Vector2 (0.3f, 0.3f);
			obj.transform.localPosition = new Vector2 (-4.9f, 27.5f);
			obj.transform.localRotation = Quaternion.Euler (0f, 0f, 80f);
			obj.tag = "Untagged";
			yield return new WaitForSeconds (2);
			
			atmCalculator.SetActive (true);
		}
	/// <summary>
	/// Runs for about 4.6 seconds in all (0.1 + 1 + 0.5 + 2.5 + 0.5). The phone moves onto the
	/// reader, then Cash1 and Cash2 appear and rise 0.5 seconds apart, and then everything is
	/// hidden and reset before the next customer is requested.
	/// </summary>
	IEnumerator NFCAnimation(GameObject obj)
		{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-4.9f, 27.5f), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1);
		Cash1.SetActive (true);
		Cash2.SetActive (true);
		iTween.MoveTo (Cash1.gameObject, iTween.Hash ("position", new Vector3 (-70f, 720f), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (Cash2.gameObject, iTween.Hash ("position", new Vector3 (-70f, 720f), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.5f);
		Cash1.SetActive (false);
		Cash2.SetActive (false);
		// Both cash objects go back to their start point so the next NFCAnimation replays the same
		// rise.
		Cash1.transform.localPosition = new Vector2 (10f, 87 );
		Cash2.transform.localPosition = new Vector2 (10f, 87);
		obj.SetActive (false);
		// The phone returns under "GameObject 1" and becomes draggable again once the tag below is
		// cleared.
		obj.transform.SetParent(GameObject.Find ("GameObject 1").transform);
		obj.transform.localPosition = new Vector2 (50, 25);
		obj.tag = "Untagged";
		yield return new WaitForSeconds (0.5f);
		NoOfCustomersDone.GetComponent<Text> ().text = StaticVariables.CustomerDonePurchasing.ToString ();
		// This tells the calculation object to bring in the next customer, after the done count
		// shown above has been refreshed.
		CalculationObj.SendMessage ("NewCustomerCome");
		}
	/// <summary>
	/// For categories 1 to 5, reads that category's BarCodeN flag. Flag 0 swaps the return hint for
	/// the slip hint; flag 1 shows the second slip hint and moves CashSlip under BottomLeft at
	/// (247, -210). Any other category or flag value changes nothing.
	/// </summary>
	void HintDisable()
	{
		if (StaticVariables.CatergorySelect == 1) {
			if (PlayerPrefs.GetInt ("BarCode1") == 0) {
				CashReturnHint.SetActive (false);
				CashSlipHint.SetActive(true);
			} else if (PlayerPrefs.GetInt ("BarCode1") == 1) {
				CashSlipHint2.SetActive (true);
				CashReturnHint2.SetActive (false);
				CashSlip.transform.SetParent (GameObject.Find ("BottomLeft").transform);
				CashSlip.transform.localPosition = new Vector2 (247, -210);
			}

		} else if (StaticVariables.CatergorySelect == 2) {
			if (PlayerPrefs.GetInt ("BarCode2") == 0) {
				CashReturnHint.SetActive (false);
				CashSlipHint.SetActive(true);
			} else if (PlayerPrefs.GetInt ("BarCode2") == 1) {
				CashSlipHint2.SetActive (true);
				CashReturnHint2.SetActive (false);
				CashSlip.transform.SetParent (GameObject.Find ("BottomLeft").transform);
				CashSlip.transform.localPosition = new Vector2 (247, -210);
			}

		} else if (StaticVariables.CatergorySelect == 3) {
			if (PlayerPrefs.GetInt ("BarCode3") == 0) {
				CashReturnHint.SetActive (false);
				CashSlipHint.SetActive(true);
			} else if (PlayerPrefs.GetInt ("BarCode3") == 1) {
				CashSlipHint2.SetActive (true);
				CashReturnHint2.SetActive (false);
				CashSlip.transform.SetParent (GameObject.Find ("BottomLeft").transform);
				CashSlip.transform.localPosition = new Vector2 (247, -210);
			}

		} else if (StaticVariables.CatergorySelect == 4) {
			if (PlayerPrefs.GetInt ("BarCode4") == 0) {
				CashReturnHint.SetActive (false);
				CashSlipHint.SetActive(true);
			} else if (PlayerPrefs.GetInt ("BarCode4") == 1) {
				CashSlipHint2.SetActive (true);
				CashReturnHint2.SetActive (false);
				CashSlip.transform.SetParent (GameObject.Find ("BottomLeft").transform);
				CashSlip.transform.localPosition = new Vector2 (247, -210);

			}

		} else if (StaticVariables.CatergorySelect == 5) {
			if (PlayerPrefs.GetInt ("BarCode5") == 0) {
				CashReturnHint.SetActive (false);
				CashSlipHint.SetActive(true);
			} else if (PlayerPrefs.GetInt ("BarCode5") == 1) {
				CashSlipHint2.SetActive (true);
				CashReturnHint2.SetActive (false);
				CashSlip.transform.SetParent (GameObject.Find ("BottomLeft").transform);
				CashSlip.transform.localPosition = new Vector2 (247, -210);

			}

		}
	}
	/// <summary>
	/// With ReturnAmout at 0 no change is due: for PaymentType 1 the CashBox scales to zero, then
	/// CashSlip and the return texts appear. Otherwise the category and its flag choose the hint
	/// set, and popup4 and the change pieces appear in every case.
	/// </summary>
	IEnumerator ReturnCash()
	{
		
		yield return new WaitForSeconds (0.2f);

		if (StaticVariables.ReturnAmout == 0) 
			{
				if (StaticVariables.PaymentType == 1) {
					// The Find call happens only for PaymentType 1, so CashBox must exist in that
					// case.
					iTween.ScaleTo (GameObject.Find ("CashBox").gameObject, iTween.Hash ("time", 0.5f, "scale", Vector3.zero));
				}
				yield return new WaitForSeconds (0.2f);

				CashSlip.transform.localScale = new Vector2 (1f, 1f);
				CashSlip.SetActive (true);
				ReturnTextCal.SetActive (true);
				ReturnTextCalShow.SetActive (true);
			}
		else 
			{
			// Flag 0 shows the calculator-style return texts, and flag 1 shows the second hint set
			// with ReturnAmout written as text. A category outside 1 to 5 or another flag value
			// shows no hint, but popup4 and the coins below still appear.
			if (StaticVariables.CatergorySelect == 1) {
				if (PlayerPrefs.GetInt ("BarCode1") == 0) {
					
		
					CashReturnHint.SetActive (true);
					ReturnTextCal.SetActive (true);
					ReturnTextCalShow.SetActive (true);
				} else if (PlayerPrefs.GetInt ("BarCode1") == 1) {
					
		
					CashCollectHint2.SetActive (false);
					CashReturnHint2.SetActive (true);
					ReturnBarText.SetActive (true);
					ReturnTextObj.SetActive (true);
					ReturnTextObj.GetComponent<Text> ().text = StaticVariables.ReturnAmout.ToString ();
				}

			} else if (StaticVariables.CatergorySelect == 2) {
				if (PlayerPrefs.GetInt ("BarCode2") == 0) {
					
		
					CashReturnHint.SetActive (true);
					ReturnTextCal.SetActive (true);
					ReturnTextCalShow.SetActive (true);
					} else if (PlayerPrefs.GetInt ("BarCode2") == 1) {
					
		
					CashCollectHint2.SetActive (false);
					CashReturnHint2.SetActive (true);
					ReturnBarText.SetActive (true);
					ReturnTextObj.SetActive (true);
					ReturnTextObj.GetComponent<Text> ().text = StaticVariables.ReturnAmout.ToString ();
					}

			} else if (StaticVariables.CatergorySelect == 3) {
				if (PlayerPrefs.GetInt ("BarCode3") == 0) {
					
		
					CashReturnHint.SetActive (true);
					ReturnTextCal.SetActive (true);
					ReturnTextCalShow.SetActive (true);
				} else if (PlayerPrefs.GetInt ("BarCode3") == 1) {
					
		
					CashCollectHint2.SetActive (false);
					CashReturnHint2.SetActive (true);
					ReturnBarText.SetActive (true);
					ReturnTextObj.SetActive (true);
					ReturnTextObj.GetComponent<Text> ().text = StaticVariables.ReturnAmout.ToString ();
				}

			} else if (StaticVariables.CatergorySelect == 4) {
				if (PlayerPrefs.GetInt ("BarCode4") == 0) {
					
		
					CashReturnHint.SetActive (true);
					ReturnTextCal.SetActive (true);
					ReturnTextCalShow.SetActive (true);
				} else if (PlayerPrefs.GetInt ("BarCode4") == 1) {
					
		
					CashCollectHint2.SetActive (false);
					CashReturnHint2.SetActive (true);
					ReturnBarText.SetActive (true);
					ReturnTextObj.SetActive (true);
					ReturnTextObj.GetComponent<Text> ().text = StaticVariables.ReturnAmout.ToString ();

				}

			} else if (StaticVariables.CatergorySelect == 5) {
				if (PlayerPrefs.GetInt ("BarCode5") == 0) {
					
		
					CashReturnHint.SetActive (true);
					ReturnTextCal.SetActive (true);
					ReturnTextCalShow.SetActive (true);
				} else if (PlayerPrefs.GetInt ("BarCode5") == 1) {
					
		
					CashCollectHint2.SetActive (false);
					CashReturnHint2.SetActive (true);
					ReturnBarText.SetActive (true);
					ReturnTextObj.SetActive (true);
					ReturnTextObj.GetComponent<Text> ().text = StaticVariables.ReturnAmout.ToString ();

				}

			}

			// The spawned copies are not stored, so each call of ReturnCash adds another full set
			// of twelve.
			popup4.SetActive (true);
				GameObject D1 = Instantiate (Dollar1);
				// SetParent keeps world position, but the local position and scale are overwritten
				// right after, so in practice only the parent change stays; the scale reset undoes
				// any resizing caused by the parent's scale.
				D1.transform.SetParent (GameObject.Find ("ReturnRupees").transform, true);
				D1.transform.localPosition = new Vector3 (-178.20f, 90f, 0);
				D1.transform.localScale = new Vector3 (1, 1, 1);
		
				GameObject D2 = Instantiate (Dollar2);
				D2.transform.SetParent (ReturnAmountParent.transform, true);
				D2.transform.localPosition = new Vector3 (-114.00f, 90.20f, 0);
				D2.transform.localScale = new Vector3 (1, 1, 1);
		
				GameObject D5 = Instantiate (Dollar5);
				D5.transform.SetParent (ReturnAmountParent.transform, true);
				D5.transform.localPosition = new Vector3 (-50.9f, 90.40f, 0);
				D5.transform.localScale = new Vector3 (1, 1, 1);
		
				GameObject D10 = Instantiate (Dollar10);
				D10.transform.SetParent (ReturnAmountParent.transform, true);
				D10.transform.localPosition = new Vector3 (13.20f, 90.30f, 0);
				D10.transform.localScale = new Vector3 (1, 1, 1);
		
				GameObject D20 = Instantiate (Dollar20);
				D20.transform.SetParent (ReturnAmountParent.transform, true);
				D20.transform.localPosition = new Vector3 (78.50f, 90.20f, 0);
				D20.transform.localScale = new Vector3 (1, 1, 1);
		
				GameObject D50 = Instantiate (Dollar50);
				D50.transform.SetParent (ReturnAmountParent.transform, true);
				D50.transform.localPosition = new Vector3 (-185.9f, -33.20f, 0);
				D50.transform.localScale = new Vector3 (1, 1, 1);
		
				GameObject D100 = Instantiate (Dollar100);
				D100.transform.SetParent (ReturnAmountParent.transform, true);
				D100.transform.localPosition = new Vector3 (-117.20f, -33.80f, 0);
				D100.transform.localScale = new Vector3 (1, 1, 1);

				GameObject C50 = Instantiate (Cent50);
				C50.transform.SetParent (ReturnAmountParent.transform, true);
				C50.transform.localPosition = new Vector3 (52f, -70f, 0);
				C50.transform.localScale = new Vector3 (1, 1, 1);
		
				GameObject C25 = Instantiate (Cent25);
				C25.transform.SetParent (ReturnAmountParent.transform, true);
				C25.transform.localPosition = new Vector3 (-17.09f, -69.20f, 0);
				C25.transform.localScale = new Vector3 (1, 1, 1);
		
				GameObject C10 = Instantiate (Cent10);
				C10.transform.SetParent (ReturnAmountParent.transform, true);
				C10.transform.localPosition = new Vector3 (86.10f, -5.7999f, 0);
				C10.transform.localScale = new Vector3 (1, 1, 1);
		
				GameObject C5 = Instantiate (Cent5);
				C5.transform.SetParent (ReturnAmountParent.transform, true);
				C5.transform.localPosition = new Vector3 (20.1990f, -5.7990f, 0);
				C5.transform.localScale = new Vector3 (1, 1, 1);
		
				GameObject C1 = Instantiate (Cent1);
				C1.transform.SetParent (ReturnAmountParent.transform, true);
				C1.transform.localPosition = new Vector3 (-48.2f, -5.7990f, 0);
				C1.transform.localScale = new Vector3 (1, 1, 1);
			}
	}
}
