/*
 * Handles drops onto the wallet while the player gives change. When a dragged note, coin, slip or
 * card enters this object's 2D trigger, the code checks the piece against the change still owed,
 * animates an accepted piece into the wallet and puts a fresh copy back in the tray. The running
 * total lives in StaticVariables.AmountCalculationForCustomer, which other scripts share, and
 * checkForReturn is the only place here that grows it; it rolls back any piece that would
 * overshoot StaticVariables.ReturnAmout. Once the total equals the target,
 * DestroyAllCashAndCashSlip clears the tray and shows the cash slip, and HintDisable switches the
 * hints by category and a saved setting. Dropping a cash slip or credit slip then refreshes the
 * customers-done counter and messages CalculationObj to bring the next customer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
/// <summary>
/// Every branch of OnTriggerEnter2D first tests that the GameObject it sits on is named "Wallet",
/// so this script on any other object reacts to nothing.
/// </summary>
public class ReturnAmountCollision : MonoBehaviour
{
    
    /// <summary>
    /// Prefabs for each denomination. After an accepted drop, while change is still owed, one copy
    /// of the matching prefab is instantiated under ReturnAmountParent, so that piece stays
    /// available in the tray.
    /// </summary>
    public GameObject Dollar1;
    public GameObject Dollar2;
    public GameObject Dollar5;
    public GameObject Dollar10;
    public GameObject Dollar20;
    public GameObject Dollar50;
    public GameObject Dollar100;
    /// <summary>
    /// Coin prefabs, matched to drops named 50C, 25C, 10C, 5C and 1C(Clone), which count as 0.5,
    /// 0.25, 0.1, 0.05 and 0.01.
    /// </summary>
    public GameObject Cent50;
    public GameObject Cent25;
    public GameObject Cent10;
    public GameObject Cent5;
    public GameObject Cent1;
    public GameObject wallet;               
    /// <summary>
    /// Tray holding the spawned replacement pieces; DestroyAllCashAndCashSlip destroys all of its
    /// children once exact change is reached.
    /// </summary>
    public GameObject ReturnAmountParent;   
    /// <summary>
    /// Receives the NewCustomerCome message after a cash slip or credit slip lands in the wallet.
    /// </summary>
    public GameObject CalculationObj;
    /// <summary>
    /// HintDisable swaps the CashReturnHint/CashSlipHint pair when the saved BarCode value is 0,
    /// and the pair ending in 2 when it is 1.
    /// </summary>
    public GameObject CashReturnHint;
    public GameObject CashReturnHint2;
    public GameObject CashSlipHint; 
    public GameObject CashSlipHint2;
    /// <summary>
    /// Its Text component shows StaticVariables.CustomerDonePurchasing after a slip or card is
    /// returned.
    /// </summary>
    public GameObject NoOfCustomersDone;
    /// <summary>
    /// Hidden as soon as the returned amount matches the target.
    /// </summary>
    public GameObject popup4;
    /// <summary>
    /// Hidden when the credit card reaches the wallet; CreditSlipHint and CreditSlip2 are shown at
    /// the same moment.
    /// </summary>
    public GameObject CreditCardReturnHint;
    public GameObject CreditSlipHint;
    public GameObject CreditSlip2;
    /// <summary>
    /// Shown by DestroyAllCashAndCashSlip after exact change. HintDisable may reparent it under
    /// BottomLeft first, and its tag is set to NotMove when a drop named CashSlip arrives.
    /// </summary>
    public GameObject CashSlip;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Dispatches on the entering collider's name: twelve money names, then CashSlip,
    /// CreditCard3(Clone) and CashSlip2. Each branch also requires that iTween reports no running
    /// tweens on the incoming object, so a piece already being animated cannot trigger a second
    /// time. A name that matches no branch is ignored.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collisionObject)
    {
        if(gameObject.name == "Wallet"&&collisionObject.name=="1D(Clone)"&& iTween.Count(collisionObject.gameObject)<= 0)
        {
            // When checkForReturn returns true it has already added 1 to the shared total, so the
            // comparisons below see a total that includes this note. When it returns false, the
            // total is left as it was.
            if(checkForReturn(1))
            {
                // The NotMove tag and the disabled BoxCollider2D mark the note as consumed, so it
                // fires no further triggers while it animates.
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                // The note is reparented first so that the local-space MoveTo below targets a
                // point inside the wallet.
                collisionObject.transform.SetParent(gameObject.transform);
            
                // Slides the note to (4, 44) in the wallet's local space over 0.5 s and turns it
                // to 84.3 degrees. The scale to zero waits 0.5 s, until the slide ends, then runs
                // for 1 s.
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(4, 44), "time", 0.5f, "easeType", iTween.EaseType.linear,"islocal",true));
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 84.3f, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));
                
                // While the total is still below the target, more change is owed: the dropped note
                // is removed and a replacement goes back into the tray.
                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    // With a one-second delay the slide finishes and the shrink is about halfway
                    // done when the object goes.
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    // The copy is parented with worldPositionStays true, then its local position
                    // and scale are set outright. It therefore lands at the 1D slot (-178.2, 90)
                    // at unit scale, wherever the prefab first spawned.
                    GameObject returnbox = Instantiate(Dollar1);
                    returnbox.transform.SetParent(ReturnAmountParent.transform, true);
                    returnbox.transform.localPosition = new Vector3(-178.2f, 90);
                    returnbox.transform.localScale = new Vector3(1, 1, 1);
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    // On exact change this branch does not destroy the dropped note; it stays
                    // under the wallet, scaled to zero. Meanwhile the coroutine clears the tray
                    // and later reveals the cash slip.
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    // Switches the hints by category and BarCode setting; see HintDisable.
                    HintDisable();
                    // popup4 is hidden as soon as the returned amount matches the target.
                    popup4.SetActive(false);
                    
                }

            }
            else
            {
                // On a rejected drop, checkForReturn found the note would overshoot and has
                // already rolled the total back. The wallet is tinted (175, 100, 100) and
                // ChangeBackColor restores white after 0.5 s; the note keeps its collider and tag.
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);
                
            }
              
          
        }
        else if(gameObject.name == "Wallet" && collisionObject.name == "2D(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            // Follows the same flow as the 1D branch with a value of 2; the replacement goes to
            // (-114, 90.2).
            if (checkForReturn(2))
            {
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(gameObject.transform);
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(4, 44), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 84.3f, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));

                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    GameObject returnbox = Instantiate(Dollar2);
                    returnbox.transform.SetParent(ReturnAmountParent.transform, true);
                    returnbox.transform.localPosition = new Vector3(-114f, 90.2f, 0);
                    returnbox.transform.localScale = new Vector3(1, 1, 1);
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);
            }
        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "5D(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            // Follows the same flow with a value of 5; the replacement slot is (-50.9, 90.4).
            if (checkForReturn(5))
            {
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.transform.SetParent(gameObject.transform);
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(4, 44), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 84.3f, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));

                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    GameObject returnbox = Instantiate(Dollar5);
                    returnbox.transform.SetParent(ReturnAmountParent.transform, true);
                    returnbox.transform.localPosition = new Vector3(-50.9f, 90.4f, 0);
                    returnbox.transform.localScale = new Vector3(1, 1, 1);
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                    
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);

            }


        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "10D(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            // Follows the same flow with a value of 10; the replacement slot is (13.2, 90.3).
            if (checkForReturn(10))
            {
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.transform.SetParent(gameObject.transform);
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(4, 44), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 84.3f, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));
                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    GameObject returnbox = Instantiate(Dollar10);
                    returnbox.transform.SetParent(ReturnAmountParent.transform, true);
                    returnbox.transform.localPosition = new Vector3(13.2f, 90.3f, 0);
                    returnbox.transform.localScale = new Vector3(1, 1, 1);
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);

            }
        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "20D(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            // Follows the same flow with a value of 20, the last note on the top row, at (78.5,
            // 90.2).
            if (checkForReturn(20))
            {
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.transform.SetParent(gameObject.transform);


                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(4, 44), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 84.3f, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));
                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                    {
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    GameObject returnbox = Instantiate(Dollar20);
                    returnbox.transform.SetParent(ReturnAmountParent.transform, true);
                    returnbox.transform.localPosition = new Vector3(78.5f, 90.2f, 0);
                    returnbox.transform.localScale = new Vector3(1, 1, 1);
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);
            }
        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "50D(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            // The 50 and 100 notes pass the same checks but are not reparented. Their local MoveTo
            // to (-203, 440) is therefore measured in whatever parent the note already has.
            if (checkForReturn(50))
            {
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 84.3f, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-203f, 440), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                
                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    GameObject returnbox = Instantiate(Dollar50);

                    returnbox.transform.SetParent(ReturnAmountParent.transform, true);
                    // The 50 and 100 slots sit on a lower tray row, at y about -33.
                    returnbox.transform.localPosition = new Vector3(-185.9f, -33.2f, 0);
                    returnbox.transform.localScale = new Vector3(1, 1, 1);
                    
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                    
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);
            }
        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "100D(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            // Follows the same flow as the 50 branch with a value of 100; the replacement goes to
            // (-117.2, -33.8).
            if (checkForReturn(100))
            {
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 84.3f, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-203f, 440), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
              
                if(StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    GameObject returnbox = Instantiate(Dollar100);

                    returnbox.transform.SetParent(ReturnAmountParent.transform, true);
                    returnbox.transform.localPosition = new Vector3(-117.2f, -33.8f, 0);
                    returnbox.transform.localScale = new Vector3(1, 1, 1);
                    
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                    
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);

            }
        }

        else if (gameObject.name == "Wallet"  && collisionObject.name == "50C(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            // Coins count fractions of a dollar. checkForReturn rounds the total to two decimals,
            // so sums such as 0.1 + 0.05 still compare equal to the target despite float error.
            if(checkForReturn(0.5f))
            {
                collisionObject.tag = "NotMove";
                // Coins carry a CircleCollider2D instead of a BoxCollider2D. They move to (0, 35)
                // and shrink, without the rotation the notes get.
                collisionObject.GetComponent<CircleCollider2D>().enabled = false;
                collisionObject.transform.SetParent(gameObject.transform);
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(0, 35), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    GameObject Cent50return = Instantiate(Cent50);

                    Cent50return.transform.SetParent(ReturnAmountParent.transform, true);
                    // Coin replacement slots: 50 at (52, -70), 25 at (-17.09, -69.2), then 10, 5
                    // and 1 along y about -5.8.
                    Cent50return.transform.localPosition = new Vector3(52, -70, 0);
                    Cent50return.transform.localScale = new Vector3(1, 1, 1);
                    
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);

            }
        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "25C(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            if (checkForReturn(0.25f))
            {
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<CircleCollider2D>().enabled = false;
                collisionObject.transform.SetParent(gameObject.transform);
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(0, 35), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    GameObject Cent25return = Instantiate(Cent25);

                    Cent25return.transform.SetParent(ReturnAmountParent.transform, true);
                    Cent25return.transform.localPosition = new Vector3(-17.09f, -69.2f, 0);
                    Cent25return.transform.localScale = new Vector3(1, 1, 1);
                    
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                   
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);

            }
        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "10C(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            if (checkForReturn(0.1f))
            {
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<CircleCollider2D>().enabled = false;
                collisionObject.transform.SetParent(gameObject.transform);
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(0, 35), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    GameObject Cent10return = Instantiate(Cent10);
                    Cent10return.transform.SetParent(ReturnAmountParent.transform, true);
                    Cent10return.transform.localPosition = new Vector3(86.1f, -5.7999f, 0);
                    Cent10return.transform.localScale = new Vector3(1, 1, 1);
                    
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);
            }
        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "5C(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            if (checkForReturn(0.05f))
            {
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<CircleCollider2D>().enabled = false;
                collisionObject.transform.SetParent(gameObject.transform);
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(0, 35), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    UnityEngine.Object.Destroy(collisionObject.gameObject,1);
                    GameObject Cent5return = Instantiate(Cent5);

                    Cent5return.transform.SetParent(ReturnAmountParent.transform, true);
                    Cent5return.transform.localPosition = new Vector3(20.199f, -5.799f, 0);
                    Cent5return.transform.localScale = new Vector3(1, 1, 1);
                    
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);
            }
        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "1C(Clone)"&& iTween.Count(collisionObject.gameObject) <= 0)
        {
            // The smallest piece, worth 0.01, lets any remaining two-decimal difference be reached
            // exactly.
            if (checkForReturn(0.01f))
            {
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<CircleCollider2D>().enabled = false;
                collisionObject.transform.SetParent(gameObject.transform);
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("delay", 0.5f, "time", 1, "scale", Vector3.zero));
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(0, 35), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                if (StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
                {
                    UnityEngine.Object.Destroy(collisionObject.gameObject, 1);
                    GameObject Cent1return = Instantiate(Cent1);

                    Cent1return.transform.SetParent(ReturnAmountParent.transform, true);
                    Cent1return.transform.localPosition = new Vector3(-48.2f, -5.799f, 0);
                    Cent1return.transform.localScale = new Vector3(1, 1, 1);
                    
                }
                else if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
                {
                    
                    StartCoroutine("DestroyAllCashAndCashSlip");
                    HintDisable();
                    popup4.SetActive(false);
                }

            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color32(175, 100, 100, 255);
                StartCoroutine("ChangeBackColor", gameObject);

            }
        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "CashSlip" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            // This branch does not check the amount. It tags the CashSlip field rather than the
            // colliding object, and it disables the wallet's own BoxCollider2D, so the wallet
            // receives no more trigger events until something re-enables that collider.
            CashSlip.tag = "NotMove";
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.transform.SetParent(gameObject.transform);
            iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 84.3f, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
            // Tucks the slip into the wallet at (10, 53), turned 84.3 degrees, in 0.2 s; the slip
            // is neither scaled nor destroyed here.
            iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(10, 53,0), "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
            CashSlipHint.SetActive(false);
            CashSlipHint2.SetActive(false);
            // Shows the current StaticVariables.CustomerDonePurchasing; this script only reads
            // that value.
            NoOfCustomersDone .GetComponent<Text>().text = StaticVariables.CustomerDonePurchasing.ToString();
            // SendMessage calls NewCustomerCome on the components of CalculationObj, and Unity
            // logs an error if none of them has that method.
            CalculationObj.SendMessage("NewCustomerCome");

        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "CreditCard3(Clone)" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            print("ReturnCard");
            // The card branch leaves the wallet collider enabled, so the CashSlip2 branch below
            // can still fire afterwards.
            collisionObject.tag = "NotMove";
            collisionObject.transform.SetParent(gameObject.transform);
            iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 84.3f, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(0, 49, 0), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            NoOfCustomersDone.GetComponent<Text>().text = StaticVariables.CustomerDonePurchasing.ToString();
            // Destroyed one second later, after the 0.5 s slide; the card gets no scale-down.
            Destroy(collisionObject.gameObject, 1.0f);
            CreditCardReturnHint.SetActive(false);
            // Reveals the credit slip and its hint; dropping that slip on the wallet is handled by
            // the CashSlip2 branch.
            CreditSlipHint.SetActive(true);
            CreditSlip2.SetActive(true);

        }
        else if (gameObject.name == "Wallet" && collisionObject.name == "CashSlip2" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            // Mirrors the CashSlip branch for card payments: the wallet collider is turned off,
            // the slip is parked at (-10, 42), the counter is refreshed and NewCustomerCome is
            // sent.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.tag = "NotMove";
            collisionObject.transform.SetParent(gameObject.transform);
            iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 84.3f, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-10, 42,0), "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
            CreditSlipHint.SetActive(false);
            NoOfCustomersDone.GetComponent<Text>().text = StaticVariables.CustomerDonePurchasing.ToString();
            CalculationObj.SendMessage("NewCustomerCome");

            
        }
    
    }
    /// <summary>
    /// Called once the returned amount equals the target. StaticVariables.CatergorySelect picks the
    /// PlayerPrefs key BarCode1 to BarCode5. A stored 0, which is also what GetInt returns for a
    /// missing key, hides CashReturnHint and shows CashSlipHint; a 1 shows CashSlipHint2, hides
    /// CashReturnHint2 and moves CashSlip. Any other category or stored value changes nothing; for
    /// example, category 3 with BarCode3 set to 1 takes the second path.
    /// </summary>
    void HintDisable()
    {
        if (StaticVariables.CatergorySelect == 1)
        {
            if (PlayerPrefs.GetInt("BarCode1")==0)
            {
                CashReturnHint.SetActive(false);
               
                CashSlipHint.SetActive(true);
            }
            else if((PlayerPrefs.GetInt("BarCode1") == 1))
            {
                CashSlipHint2.SetActive(true);
                CashReturnHint2.SetActive(false);
                // GameObject.Find searches only active objects, so BottomLeft must be active at
                // this point. CashSlip then sits at (247, -210) inside it, about 0.7 s before
                // DestroyAllCashAndCashSlip activates it.
                CashSlip.transform.SetParent(GameObject.Find("BottomLeft").transform);
                CashSlip.transform.localPosition = new Vector2(247f, -210f);
                
            }

        }
        else if (StaticVariables.CatergorySelect == 2)
        {
            if (PlayerPrefs.GetInt("BarCode2") == 0)
            {
                CashReturnHint.SetActive(false);
               
                CashSlipHint.SetActive(true);
            }
            else if((PlayerPrefs.GetInt("BarCode2") == 1))
            {
                CashSlipHint2.SetActive(true);
                CashReturnHint2.SetActive(false);
                CashSlip.transform.SetParent(GameObject.Find("BottomLeft").transform);
                CashSlip.transform.localPosition = new Vector2(247f, -210f);
            }

        }
        else if (StaticVariables.CatergorySelect == 3)
        {
            if (PlayerPrefs.GetInt("BarCode3") == 0)
            {
                CashReturnHint.SetActive(false);
              
                CashSlipHint.SetActive(true);
            }
            else if((PlayerPrefs.GetInt("BarCode3") == 1))
            {
                CashSlipHint2.SetActive(true);
                CashReturnHint2.SetActive(false);
                CashSlip.transform.SetParent(GameObject.Find("BottomLeft").transform);
                CashSlip.transform.localPosition = new Vector2(247f, -210f);
            }

        }
        else if (StaticVariables.CatergorySelect == 4)
        {
            if (PlayerPrefs.GetInt("BarCode4") == 0)
            {
                CashReturnHint.SetActive(false);
             
                CashSlipHint.SetActive(true);
            }
            else if((PlayerPrefs.GetInt("BarCode4") == 1))
            {
                CashSlipHint2.SetActive(true);
                CashReturnHint2.SetActive(false);
                CashSlip.transform.SetParent(GameObject.Find("BottomLeft").transform);
                CashSlip.transform.localPosition = new Vector2(247f, -210f);
            }
        }
        else if(StaticVariables.CatergorySelect==5)
        {
            // The five category branches differ only in the PlayerPrefs key they read.
            if (PlayerPrefs.GetInt("BarCode5") == 0)
            {
               
                CashReturnHint.SetActive(false);

                CashSlipHint.SetActive(true);
            }
            else if((PlayerPrefs.GetInt("BarCode5") == 1))
            {
                CashSlipHint2.SetActive(true);
                CashReturnHint2.SetActive(false);
                CashSlip.transform.SetParent(GameObject.Find("BottomLeft").transform);
                CashSlip.transform.localPosition = new Vector2(247f, -210f);
            }
        }
      

    }
    /// <summary>
    /// Restores this object's Image to opaque white half a second after a rejected drop tinted it.
    /// Several rejects in a row each start their own copy, and each one simply sets white again.
    /// </summary>
    IEnumerator ChangeBackColor(GameObject obj)
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
    }
    /// <summary>
    /// Adds the dropped value to the shared total, rounded to two decimals, and accepts it when the
    /// new total is at or below StaticVariables.ReturnAmout. For example, with a target of 1.35 and
    /// a total of 1.25, a 0.25 coin gives 1.5; that is over, so the total goes back to 1.25 and
    /// false is returned. A 0.1 coin instead gives 1.35, which is equal, so true is returned and
    /// the total is kept.
    /// </summary>
    bool checkForReturn(float ReturnSelect)
    {
        StaticVariables.AmountCalculationForCustomer += ReturnSelect;
        // Math.Round works on the float widened to double, and the result is cast back. This keeps
        // accumulated float error from breaking the exact == test below.
        StaticVariables.AmountCalculationForCustomer = (float)Math.Round(StaticVariables.AmountCalculationForCustomer, 2);
        print("Amount Cal:  " + StaticVariables.AmountCalculationForCustomer + "REturn: " + ReturnSelect);
        // Both the equal and the below-target cases return true; callers tell them apart by
        // repeating the comparison against the updated total.
        if (StaticVariables.AmountCalculationForCustomer == StaticVariables.ReturnAmout)
        {
            print("Dont Returning Cash");
            return true;
        }
        else if(StaticVariables.AmountCalculationForCustomer < StaticVariables.ReturnAmout)
        {
            return true;
        }
        else
        {
            // Undoes the addition, rounding again for the same reason, so a rejected piece leaves
            // the total as it was.
            StaticVariables.AmountCalculationForCustomer -= ReturnSelect;
            StaticVariables.AmountCalculationForCustomer = (float)Math.Round(StaticVariables.AmountCalculationForCustomer, 2);
            return false;
        }
       
    }

    /// <summary>
    /// Started by name from the exact-change branches. It spreads the clean-up over about 0.7 s, so
    /// the last piece's slide into the wallet runs before the tray empties.
    /// </summary>
    IEnumerator DestroyAllCashAndCashSlip()
    {
       
        yield return new WaitForSeconds(0.3f);
        // Destroy takes effect at the end of the frame, so childCount does not shrink during the
        // loop and indexing by x reaches every child.
        for (int x = 0; x < ReturnAmountParent.transform.childCount; x++)
        {
            Destroy(ReturnAmountParent.transform.GetChild(x).gameObject);
        }
        yield return new WaitForSeconds(0.2f);
        // The object named CashBox is shrunk away only for PaymentType 1; other payment types keep
        // it.
        if (StaticVariables.PaymentType == 1)
        {
            iTween.ScaleTo(GameObject.Find("CashBox").gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.zero));
        }
        yield return new WaitForSeconds(0.2f);
        // Reveals the cash slip; dropping it onto the wallet finishes the customer in the CashSlip
        // branch.
        CashSlip.SetActive(true);
       
        
        
    }

    
}
