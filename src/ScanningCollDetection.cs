using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This goes on the scanner object. Every branch checks that the object is named "BarCodeMachine",
/// so on any other object the trigger does nothing.
/// </summary>
public class ScanningCollDetection : MonoBehaviour
{
    /// <summary>
    /// ShopperBag is moved in local space, so its x of -206 is taken relative to its parent.
    /// ItemPriceText and TotalPriceText each need a Text component.
    /// </summary>
    public GameObject ItemPriceText, TotalPriceText, ShopperBag;
    /// <summary>
    /// BarCode1 is the idle scanner sprite and BarCode2 is the lit one.
    /// </summary>
    public Sprite BarCode1, BarCode2;

    void Start ()
    {		
	}
	
	void Update ()
    {		
	}

    //Detect collision------------
    private void OnTriggerEnter2D(Collider2D collisionObject)
    {
        //Scan Item 1
        if (gameObject.name == "BarCodeMachine" && collisionObject.name == "PurchaseItem1(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            gameObject.GetComponent<Image>().sprite = BarCode2;

            //Move shopping bag to the left
            iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));            
            // Turning off this trigger is what stops a second enter event from scanning the item
            // again and adding its price twice. Nothing in this class turns the collider back on,
            // so one scan per item relies on another script re-enabling it.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;

            //Call Bar code animation method
            StartCoroutine("BarCodeAnim", gameObject);
            //Set item price and total price
            StartCoroutine("SetItemPriceAndTotalPrice");
        }

        //Scan Item 2
        else if (gameObject.name == "BarCodeMachine" && collisionObject.name == "PurchaseItem2(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            gameObject.GetComponent<Image>().sprite = BarCode2;

            //Move shopping bag to the left
            iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            
            //Call Bar code animation method
            StartCoroutine("BarCodeAnim", gameObject);

            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            //Set item price and total price
            StartCoroutine("SetItemPriceAndTotalPrice");
        }

        //Scan Item 3
        else if (gameObject.name == "BarCodeMachine" && collisionObject.name == "PurchaseItem3(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            gameObject.GetComponent<Image>().sprite = BarCode2;

            //Move shopping bag to the left
            iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));

            //Call Bar code animation method
            StartCoroutine("BarCodeAnim", gameObject);

            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            //Set item price and total price
            StartCoroutine("SetItemPriceAndTotalPrice");
        }

        //Scan Item 4
        else if (gameObject.name == "BarCodeMachine" && collisionObject.name == "PurchaseItem4(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            gameObject.GetComponent<Image>().sprite = BarCode2;

            //Move shopping bag to the left
            iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));

            //Call Bar code animation method
            StartCoroutine("BarCodeAnim", gameObject);

            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            //Set item price and total price
            StartCoroutine("SetItemPriceAndTotalPrice");
        }

        //Scan Item 5
        else if (gameObject.name == "BarCodeMachine" && collisionObject.name == "PurchaseItem5(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            gameObject.GetComponent<Image>().sprite = BarCode2;

            //Move shopping bag to the left
            iTween.MoveTo(ShopperBag.gameObject, iTween.Hash("x", -206, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));

            //Call Bar code animation method
            StartCoroutine("BarCodeAnim", gameObject);

            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            //Set item price and total price
            StartCoroutine("SetItemPriceAndTotalPrice");
        }
    }

    //Bar code animation
    IEnumerator BarCodeAnim(GameObject obj)
    {
        // The sprite was just set to BarCode2 on the hit. These three 0.1 s steps alternate
        // BarCode1, BarCode2, BarCode1, which shows as a short flicker ending on the idle sprite.
        yield return new WaitForSeconds(0.1f);
        obj.GetComponent<Image>().sprite = BarCode1;

        yield return new WaitForSeconds(0.1f);
        obj.GetComponent<Image>().sprite = BarCode2;

        yield return new WaitForSeconds(0.1f);
        obj.GetComponent<Image>().sprite = BarCode1;
    }

    //Set item price and total price
    IEnumerator SetItemPriceAndTotalPrice()
    {
        // The price appears 0.2 s after the hit, in the middle of the flash sequence, which only
        // ends at 0.3 s.
        yield return new WaitForSeconds(0.2f);

        //Determine which item is scanned from catergroy fashion
        if (StaticVariables.CatergorySelect == 1)
        {
            //Determining if client is on group l or group 2
            if (StaticVariables.RandomGroupItem == 1)
            {
                // RandomItem is 1-based, so 1 reads element 0. A value of 0, or one past the end
                // of the list, throws here and the total is never updated.
                ItemPriceText.GetComponent<Text>().text = StaticVariables.ItemsPriceList1[StaticVariables.RandomItem - 1];

                //Add up is scanned item total cost
                StaticVariables.TotalPrice = StaticVariables.TotalPrice + StaticVariables.ItemsPrice1[StaticVariables.RandomItem - 1];
                // TotalPrice builds up across scans in static state, so it keeps growing until
                // some other code resets it.
                TotalPriceText.GetComponent<Text>().text = StaticVariables.TotalPrice.ToString();
                
            }
            else if (StaticVariables.RandomGroupItem == 2)
            {

                // Group 2 reads from its own pair of lists with the same 1-based index. If
                // RandomGroupItem is neither 1 nor 2, nothing is shown or added.
                ItemPriceText.GetComponent<Text>().text = StaticVariables.ItemsPriceList2[StaticVariables.RandomItem - 1];

                //Add up is scanned item total cost
                StaticVariables.TotalPrice = StaticVariables.TotalPrice + StaticVariables.ItemsPrice2[StaticVariables.RandomItem - 1];
                TotalPriceText.GetComponent<Text>().text = StaticVariables.TotalPrice.ToString();
                
            }
        }

        //Determine which item is scanned from food
        else if (StaticVariables.CatergorySelect == 2)
        {
            // Categories 2 to 5 have no group split. A category outside 1 to 5 leaves the texts
            // and total unchanged, but the sprite still goes back to idle at the end.
            ItemPriceText.GetComponent<Text>().text = StaticVariables.ItemsPriceListForFood[StaticVariables.RandomItem - 1];

            //Add up is scanned item total cost
            StaticVariables.TotalPrice = StaticVariables.TotalPrice + StaticVariables.ItemsPriceForFood[StaticVariables.RandomItem -1];
            TotalPriceText.GetComponent<Text>().text = StaticVariables.TotalPrice.ToString();
        }

        //Determine which item is scanned from grocery
        else if (StaticVariables.CatergorySelect == 3)
        {
            ItemPriceText.GetComponent<Text>().text = StaticVariables.ItemsPriceListForGrocery[StaticVariables.RandomItem - 1];

            //Add up is scanned item total cost
            StaticVariables.TotalPrice = StaticVariables.TotalPrice + StaticVariables.ItemsPriceForGrocery[StaticVariables.RandomItem - 1];
            TotalPriceText.GetComponent<Text>().text = StaticVariables.TotalPrice.ToString();
        }

        //Determine which item is scanned from candy
        else if (StaticVariables.CatergorySelect == 4)
        {
            ItemPriceText.GetComponent<Text>().text = StaticVariables.ItemsPriceListForCandies[StaticVariables.RandomItem - 1];

            //Add up is scanned item total cost
            StaticVariables.TotalPrice = StaticVariables.TotalPrice + StaticVariables.ItemsPriceForCandies[StaticVariables.RandomItem - 1];
            TotalPriceText.GetComponent<Text>().text = StaticVariables.TotalPrice.ToString();
        }

        //Determine which item is scanned from electronic
        else if (StaticVariables.CatergorySelect == 5)
        {
            ItemPriceText.GetComponent<Text>().text = StaticVariables.ItemsPriceListForElectronics[StaticVariables.RandomItem - 1];

            //Add up is scanned item total cost
            StaticVariables.TotalPrice = StaticVariables.TotalPrice + StaticVariables.ItemsPriceForElectronics[StaticVariables.RandomItem - 1];
            TotalPriceText.GetComponent<Text>().text = StaticVariables.TotalPrice.ToString();
        }

        // The flash ends at 0.3 s. Waiting 0.2 s and then 0.3 s more means the idle sprite is only
        // set after about 0.5 s, the same time the bag move takes, and after BarCodeAnim has
        // already finished.
        yield return new WaitForSeconds(0.3f); 
        gameObject.GetComponent<Image>().sprite = BarCode1;
    }
}
