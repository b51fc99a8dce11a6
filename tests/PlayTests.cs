/*
 * Play-through tests of the checkout, built on the Till helpers. Those helpers ring items up by
 * typing Price() on the keypad, drag them into ShopperBag, hand over the customer's notes, and
 * give change greedily from the largest piece down. Time passes only through wait commands and
 * Until, which steps EngineHost frames up to a timeout, so patience bars and timers move only
 * then. FreshStart seeds Random with 1, so customer, item and payment draws repeat from run to
 * run. Coin and bag counts are checked against the fresh-start values of 5 bags, 1 robot and 1
 * candy.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;
using static Till;

/// <summary>
/// Tests for one customer's path from the start button through ringing up, bagging and cash
/// payment, up to level completion.
/// </summary>
public class PlayTests
{
    [Fact]
    public void StartLevel_BringsCustomerItemAndKeypad()
    {
        StartLevel(1, 1);
        Assert.True(Interactable("StartBtn"));
        Do("tap StartBtn");
        Assert.False(Active("LevelTargetPopup"));
        Until(() => Active("popup1"));
        Assert.StartsWith("Customer", Customer());
        Assert.Equal("Gameplay/Vegetable_shopper/" + StaticVariables.RandomGroupItem + "/" + StaticVariables.RandomItem, Item().GetComponent<Image>().sprite.name);
        Assert.True(Active("Calculator") && Active("ScreenMonitor") && !Active("BarCodeMachine"));
        Assert.Equal(1, StaticVariables.PaymentType);
        // Child 1 of the customer object is the patience bar image, the same one PatienceTests
        // reads. Its fill drops within two seconds of waiting.
        var bar = Obj(Customer()).transform.GetChild(1).GetComponent<Image>();
        float before = bar.fillAmount;
        Do("wait 2");
        Assert.True(bar.fillAmount < before);
    }

    [Fact]
    public void Keypad_RingsUpTheItemPrice()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        Until(() => Active("popup1") && Interactable("Button1"));
        Type(Price());
        // The keypad echoes the typed digits. Plus moves the amount to the bill, resets the entry
        // to "0", disables the digit keys and shows the bagging hint.
        Assert.Equal(Price(), Text("TextObj"));
        Do("tap PlusButton");
        Assert.Equal(Price(), Text("BillTextShow"));
        Assert.Equal("0", Text("TextObj"));
        Assert.False(Interactable("Button1"));
        Assert.True(Active("ShopperHint"));
    }

    [Fact]
    public void BagItem_BringsPaymentPrompt()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        RingUpAndBag();
        Assert.Equal(1, StaticVariables.CustomerItemsPurchased);
        Assert.Equal(1, StaticVariables.CustomerDonePurchasing);
        Assert.True(Active("popup2") && Active("CustomerPoint"));
        Assert.True(Interactable(Customer()));
    }

    [Fact]
    public void Cash_TakesNotesGivesChangeAndCallsNextCustomer()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        RingUpAndBag();
        string first = Customer();
        PayCash();
        Do("wait 5");
        Assert.Equal("1", Text("NoOfCustomersDoneText"));
        // One customer served at full patience earns 10 coins and uses one of the 5 bags.
        Assert.Equal(10, Pref("TotalCoins"));
        Assert.Equal(4, Pref("Bags1"));
        Assert.NotEqual(first, Customer());
        Assert.Equal(0f, StaticVariables.AmountCalculationForCustomer);
    }

    [Fact]
    public void LevelComplete_PaysUnlocksAndShowsStars()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        for (int c = 0; c < 3; c++) ServeInCash();
        Do("wait 4");
        // Three customers at 10 coins each give 30, and bags fall from 5 to 2.
        Assert.Equal(30, Pref("TotalCoins"));
        Assert.Equal(2, Pref("Bags1"));
        Assert.Equal(3, StaticVariables.CategoryArray1[0]);
        // The unlock list is stored as comma-separated text under the key spelled as shown. Level
        // 2 turns to 1.
        Assert.Equal("1,1,0,0,0,0,0,0,0,0", PlayerPrefs.GetString("Catergory1Unlock"));
        Assert.Equal("30", Text("CoinsGotText"));
        Assert.Equal(Vector3.one.ToString(), Obj("CompleteStar3").transform.localScale.ToString());
        Assert.Equal(new Vector3(0, 0, 0).ToString(), Obj("LevelComplete").transform.localPosition.ToString());
    }
}

/// <summary>
/// Tests for card terminal, phone reader and the rule that picks the payment type.
/// </summary>
public class PaymentTests
{
    static void ServeAtLevel(int level, int paymentType)
    {
        // The prefs give ownership of the card terminal and the phone reader, plus enough bags for
        // the customer.
        StartLevel(1, level, 0, "AtmCard1=1 NFC1=1 Bags1=10");
        Do("tap StartBtn");
        // The payment type is overwritten only after the game has picked one, so that pick cannot
        // undo the forced choice.
        Until(() => StaticVariables.PaymentType != 0);
        StaticVariables.PaymentType = paymentType;
        RingUpAndBag();
        Do("wait 3");
        Do("tap " + Customer());
    }

    static void CardOnTerminal()
    {
        ServeAtLevel(3, 2);
        Until(() => Active("creditCardHint"));
        Do("wait 0.5");
        Do("drag CreditCard ATMScannerMachine");
        Until(() => Active("AtmCalculator"));
    }

    [Fact]
    public void Card_ScannerTerminalCardBackAndSlip()
    {
        CardOnTerminal();
        float price = StaticVariables.TotalPrice;
        // Each character of the total goes to the terminal keypad, with '.' sent to dotClick2.
        foreach (char c in price.ToString()) if (c == '.') Do("call calculationScript.dotClick2"); else Do("call calculationScript.AtmbuttonClicked " + c);
        Do("call calculationScript.OkButton");
        Assert.Equal("0", Text("AtmTextOBj"));
        Until(() => Active("CreditCardReturnHint"));
        Do("drag CreditCard3(Clone) Wallet");
        Assert.True(Active("CashSlip2") && Active("creditSlipHint"));
        Do("drag CashSlip2 Wallet");
        Do("wait 4");
        Assert.Equal("1", Text("NoOfCustomersDoneText"));
        // One card customer on level 3 earns 14 coins.
        Assert.Equal(14, Pref("TotalCoins"));
    }

    [Fact]
    public void CardTerminal_WrongAmountIsRefusedAndCleared()
    {
        CardOnTerminal();
        // Keying 99 instead of the price makes OK show "Wrong Amount" and keeps the terminal open.
        // ClearButton2 resets the entry to "0".
        Do("call calculationScript.AtmbuttonClicked 9");
        Do("call calculationScript.AtmbuttonClicked 9");
        Do("call calculationScript.OkButton");
        Assert.Equal("Wrong Amount", Text("AtmTextOBj"));
        Assert.True(Active("AtmCalculator"));
        Do("call calculationScript.AtmbuttonClicked 4");
        Do("call calculationScript.ClearButton2");
        Assert.Equal("0", Text("AtmTextOBj"));
    }

    [Fact]
    public void Phone_OnTheReaderPaysAndCallsNextCustomer()
    {
        ServeAtLevel(8, 3);
        Until(() => Active("nfcMobileHint"));
        Do("wait 1");
        Do("drag NFCMobile NFCMAchine");
        Do("wait 6");
        // The phone ends up under the object named "GameObject 1", and the next customer's keypad
        // starts from "0".
        Assert.Equal("GameObject 1", Obj("NFCMobile").transform.parent.name);
        Assert.Equal("1", Text("NoOfCustomersDoneText"));
        Assert.Equal(12, Pref("TotalCoins")); // half of level 8's 24: the bar stood near 0.55
        Until(() => Active("popup1") && Interactable("Button1"));
        Type(Price());
        Do("tap PlusButton");
        Assert.Equal("0", Text("TextObj"));
    }

    [Fact]
    public void PaymentType_FollowsLevelAndOwnedDevices()
    {
        StartLevel(1, 2);
        var calc = Obj("belt1").GetComponent<calculationScript>();
        // Without devices, 20 draws each give cash (1) on level 2, and again after CurrentLevel is
        // set to 9.
        for (int i = 0; i < 20; i++) { calc.SetPaymentTypeSelection(); Assert.Equal(1, StaticVariables.PaymentType); }
        StaticVariables.CurrentLevel = 9;
        for (int i = 0; i < 20; i++) { calc.SetPaymentTypeSelection(); Assert.Equal(1, StaticVariables.PaymentType); }
        PlayerPrefs.SetInt("AtmCard1", 1);
        PlayerPrefs.SetInt("NFC1", 1);
        var seen = new System.Collections.Generic.HashSet<int>();
        // With both devices owned, 60 seeded draws show all three types. Setting CurrentLevel to 5
        // narrows the draws to cash and card.
        for (int i = 0; i < 60; i++) { calc.SetPaymentTypeSelection(); seen.Add(StaticVariables.PaymentType); }
        Assert.Equal(new[] { 1, 2, 3 }, seen.OrderBy(x => x));
        StaticVariables.CurrentLevel = 5;
        seen.Clear();
        for (int i = 0; i < 60; i++) { calc.SetPaymentTypeSelection(); seen.Add(StaticVariables.PaymentType); }
        Assert.Equal(new[] { 1, 2 }, seen.OrderBy(x => x));
    }
}

/// <summary>
/// Tests for the category 2 level where the barcode machine replaces the keypad monitor.
/// </summary>
public class ScanTests
{
    [Fact]
    public void Scan_ShowsItemPriceAndRunningTotal()
    {
        FreshStart();
        Do("call SelectionScript.CategorySelection 2");
        PlayerPrefs.SetInt("BarCode2", 1);
        Do("call SelectionScript.GamePlayStart 1");
        Do("wait 2");
        Assert.True(Active("BarCodeMachine") && !Active("ScreenMonitor"));
        Do("tap StartBtn");
        Until(() => Active("BarCodeHint"));
        // The price is read from the food list before the item is scanned.
        string price = StaticVariables.ItemsPriceListForFood[StaticVariables.RandomItem - 1];
        Program.Drag(Item(), Obj("BarCodeMachine"));
        Do("wait 0.5");
        Assert.Equal(price, Text("ItemPriceText"));
        Assert.Equal(price, Text("TotalPriceText"));
        // After a scan the machine's collider is disabled, and bagging the item brings the payment
        // prompt.
        Assert.False(Obj("BarCodeMachine").GetComponent<BoxCollider2D>().enabled);
        Program.Drag(Item(), Obj("ShopperBag"));
        Do("wait 0.2");
        Assert.True(Active("popup2"));
    }
}

/// <summary>
/// Tests for the keypad hint and for which keys and totals it accepts.
/// </summary>
public class KeypadTests
{
    static string Hint() { return Obj("HintObj").transform.localPosition.ToString(); }

    [Fact]
    public void Hint_FollowsThePriceKeyByKeyToPlus()
    {
        // Item 3 of group 2 costs 6.5. The hint steps between keys as each correct key is tapped.
        OpenKeypadOn(2, 3);
        Assert.Equal("(85.0, 0.0, 0.0)", Hint());
        Do("tap Button6");
        Assert.Equal("(15.0, -110.0, 0.0)", Hint());
        Do("tap ButtonDot");
        Assert.Equal("(15.0, 0.0, 0.0)", Hint());
        Do("tap Button5");
        Assert.Equal("(85.0, -110.0, 0.0)", Hint());
        Assert.Equal("6.5", Text("TextObj"));
    }

    [Fact]
    public void WrongKey_ShowsWrongAmountAndBlocksPlusUntilClear()
    {
        // Item 3 of group 1 costs 2.5. A wrong first key shows WrongAmountText, moves the hint to
        // (15,-165), and makes Plus do nothing until Clear.
        OpenKeypadOn(1, 3);
        Do("tap Button3");
        Assert.True(Active("WrongAmountText"));
        Assert.Equal("(15.0, -165.0, 0.0)", Hint());
        Do("tap PlusButton");
        Assert.Equal("3", Text("TextObj"));
        Do("tap ClearButton");
        Assert.False(Active("WrongAmountText"));
        Assert.Equal("0", Text("TextObj"));
        Type("2.5");
        Do("tap PlusButton");
        Assert.Equal("2.5", Text("BillTextShow"));
    }

    [Fact]
    public void Plus_AcceptsOnlyTheExactPriceAndDotOnce()
    {
        OpenKeypadOn(1, 3);
        // Plus with only "2" is refused: the entry goes back to "0" and the keys stay enabled. A
        // second dot is ignored, so "2." then dot then "5" reads "2.5".
        Type("2");
        Do("tap PlusButton");
        Assert.Equal("0", Text("TextObj"));
        Assert.True(Interactable("Button2"));
        Type("2.");
        Do("tap ButtonDot");
        Type("5");
        Assert.Equal("2.5", Text("TextObj"));
        Do("tap PlusButton");
        Assert.Equal("2.5", Text("BillTextShow"));
        Assert.False(Interactable("Button2"));
    }
}

/// <summary>
/// Tests for change-giving: refused overpayment, coin sums, and exact cash.
/// </summary>
public class ChangeTests
{
    [Fact]
    public void Change_OverpayRefusedCentsAddUpAndExactChangeBringsSlip()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        RingUpAndBag();
        HandOverCash();
        float owed = StaticVariables.ReturnAmout;
        Assert.True(owed >= 1f && Active("popup4"));

        // A 100 note is more than the change owed, so it adds nothing, tints the wallet (red
        // channel 175) for about a second, and goes back to ReturnRupees.
        Do("drag 100D(Clone) Wallet");
        Assert.Equal(0f, StaticVariables.AmountCalculationForCustomer);
        Assert.Equal(175, ((Color32)Obj("Wallet").GetComponent<UnityEngine.UI.Image>().color).r);
        Do("wait 1");
        Assert.Equal(255, ((Color32)Obj("Wallet").GetComponent<UnityEngine.UI.Image>().color).r);
        Assert.Equal("ReturnRupees", Obj("100D(Clone)").transform.parent.name);

        // GiveChange pays all but 1. The coins 50+25+10+10 add 0.95, so the total stays 0.05 short
        // and no slip appears until the 5-cent coin completes it.
        GiveChange(owed - 1f);
        foreach (var coin in new[] { "50C", "25C", "10C", "10C" }) { Do("drag " + coin + "(Clone) Wallet"); Do("wait 1.1"); }
        Assert.False(Active("CashSlip"));
        Assert.Equal(owed - 0.05f, StaticVariables.AmountCalculationForCustomer, 3);
        Do("drag 5C(Clone) Wallet");
        Do("wait 1");
        Assert.Equal(owed, StaticVariables.AmountCalculationForCustomer);
        Assert.True(Active("CashSlip") && Active("cashSlipHint") && !Active("popup4"));
    }

    [Fact]
    public void Notes_CountOnlyOnceTheAmountIsKeyed()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        RingUpAndBag();
        Do("tap " + Customer());
        Until(() => Active("popup3") && Interactable("Button1"));
        // A note dragged before the amount is keyed stays in its Dollars group. After TotalButton
        // the same drag moves it to CustomerCollection.
        var note = Obj("Dollars" + StaticVariables.CustomerHaveRupees).transform.GetChild(0).gameObject;
        Program.Drag(note, Obj(note.name + "Dollar"));
        Assert.Equal("Dollars" + StaticVariables.CustomerHaveRupees, note.transform.parent.name);
        Type(StaticVariables.CustomerHaveRupees.ToString());
        Do("tap TotalButton");
        Do("wait 1");
        Program.Drag(note, Obj(note.name + "Dollar"));
        Assert.Equal("CustomerCollection", note.transform.parent.name);
    }

    [Fact]
    public void ExactCash_NoChangeBringsSlipAtOnce()
    {
        // For item 8 of group 1 the customer's cash equals the price, so ReturnAmout is 0 and the
        // slip shows without the change popup.
        OpenKeypadOn(1, 8);
        RingUpAndBag();
        HandOverCash();
        Assert.Equal(0f, StaticVariables.ReturnAmout);
        Assert.True(Active("CashSlip") && !Active("popup4"));
    }
}

/// <summary>
/// Tests for the patience bar, the save-me popup, and the candy and robot power-ups.
/// </summary>
public class PatienceTests
{
    static Image Bar() { return Obj(Customer()).transform.GetChild(1).GetComponent<Image>(); }

    [Fact]
    public void Patience_DrainsSaveMeCandyAndFail()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        Until(() => Active("popup1"));
        float start = Bar().fillAmount;
        Do("wait 9");
        // Nine seconds take 9/90 off the bar, so a full bar lasts 90 seconds.
        Assert.Equal(start - 9f / 90f, Bar().fillAmount, 2);
        // The save-me popup counts as shown once it sits at (-330,0,0). The bar is then between
        // 0.03 and 0.05.
        Until(() => Obj("SaveMePopup").transform.localPosition.ToString() == "(-330.0, 0.0, 0.0)", 100f);
        Assert.True(Bar().fillAmount <= 0.05f && Bar().fillAmount > 0.03f);
        // Saving uses the single candy, refills the bar to 1 and empties GreenBar. The bar then
        // drains again.
        Do("call calculationScript.SaveWithCandy");
        Assert.Equal(0, Pref("Candy1"));
        Assert.Equal(1f, Bar().fillAmount);
        Assert.Equal(0f, Obj("GreenBar").GetComponent<Image>().fillAmount);
        Do("wait 2");
        Assert.True(Bar().fillAmount < 1f);

        Until(() => Obj("SaveMePopup").transform.localPosition.ToString() == "(-330.0, 0.0, 0.0)", 100f);
        // With no candy left, the next save-me popup runs out in 5.5 seconds, stops time and shows
        // LevelFailed.
        Do("wait 5.5");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("(0.0, 0.0, 0.0)", Obj("LevelFailed").transform.localPosition.ToString());
    }

    [Fact]
    public void SaveWithoutCandy_OpensStoreThenFailsOnClose()
    {
        // With Candy1 at 0, saving sets StoreFromSavePopup and opens the store. Closing the store
        // then fails the level.
        StartLevel(1, 1, 0, "Candy1=0");
        Do("tap StartBtn");
        Until(() => Obj("SaveMePopup").transform.localPosition.ToString() == "(-330.0, 0.0, 0.0)", 100f);
        Do("call calculationScript.SaveWithCandy");
        Assert.True(StaticVariables.StoreFromSavePopup);
        Do("wait 1");
        Assert.Equal("(0.0, 0.0, 0.0)", Obj("StorePopup").transform.localPosition.ToString());
        Do("tap CloseButtonStore");
        Do("wait 1");
        Assert.Equal("(0.0, 0.0, 0.0)", Obj("LevelFailed").transform.localPosition.ToString());
    }

    [Fact]
    public void CandyAndRobotButtons_RefillOrFinishTheCustomer()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        Until(() => Active("popup1"));
        Do("wait 5");
        // The candy button refills the bar, uses the only candy and is disabled for about 5
        // seconds.
        Do("tap CandyButtonTop");
        Assert.Equal(1f, Bar().fillAmount);
        Assert.Equal("0", Text("TopCandiesText"));
        Assert.False(Interactable("CandyButtonTop"));
        Do("wait 5");
        Assert.True(Interactable("CandyButtonTop"));
        string first = Customer();
        // The robot finishes the customer at once, uses the only robot and counts the customer as
        // done. The coins land about 4 seconds later.
        Do("tap RobotButtonTop");
        Assert.Equal(0, Pref("Robot1"));
        Assert.Equal("1", Text("NoOfCustomersDoneText"));
        Assert.False(Active("Calculator"));
        Do("wait 4");
        Assert.Equal(10, Pref("TotalCoins"));
        Assert.NotEqual(first, Customer());
        // With no candies left, the candy button opens the store instead.
        Do("tap CandyButtonTop");
        Do("wait 1");
        Assert.Equal("(0.0, 0.0, 0.0)", Obj("StorePopup").transform.localPosition.ToString());
    }

    [Fact]
    public void RobotAfterCustomerTap_NextCustomerRingsUpOnAFreshBill()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        RingUpAndBag();
        Do("tap " + Customer());
        Do("tap RobotButtonTop");
        Do("wait 4");
        Until(() => Active("popup1") && Interactable("Button1"));
        Type(Price());
        // After the robot, a price typed for the next customer is accepted and shown as the only
        // amount on the bill.
        Assert.False(Active("WrongAmountText"));
        Do("tap PlusButton");
        Assert.Equal("0", Text("TextObj"));
        Assert.Equal(Price(), Text("BillTextShow"));
    }

    [Fact]
    public void RobotAfterBagging_CountsTheCustomerOnce()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        RingUpAndBag();
        Do("tap RobotButtonTop");
        Assert.Equal("1", Text("NoOfCustomersDoneText"));
    }
}

/// <summary>
/// Tests for coins paid by remaining patience, stars, category unlocks and rewarded coins.
/// </summary>
public class RewardTests
{
    static void ServeWithPatience(float fill)
    {
        RingUpAndBag();
        Obj(Customer()).transform.GetChild(1).GetComponent<Image>().fillAmount = fill;
        // Pausing play while paying keeps the forced fill from draining before the coins are
        // worked out.
        StaticVariables.PauseGamePlay = true;
        PayCash();
        StaticVariables.PauseGamePlay = false;
        Do("wait 5");
    }

    [Fact]
    public void CoinsByPatience_FullHalfThirdOrNone()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        ServeWithPatience(0.5f);
        // Fill 0.5 pays 5 of 10, fill 0.1 pays 3 (5 to 8), and fill 0.01 pays nothing. Three
        // customers leave 2 bags.
        Assert.Equal(5, Pref("TotalCoins"));
        ServeWithPatience(0.1f);
        Assert.Equal(8, Pref("TotalCoins"));
        ServeWithPatience(0.01f);
        Assert.Equal(8, Pref("TotalCoins"));
        Assert.Equal(2, Pref("Bags1"));
    }

    [Fact]
    public void Stars_KeptOnlyWhenBetter()
    {
        StartLevel(1, 1);
        StaticVariables.CategoryArray1 = new[] { 3, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
        Do("tap StartBtn");
        for (int c = 0; c < 3; c++) ServeWithPatience(0.5f);
        Do("wait 3");
        // The earlier 3 stars stay, while this run shows two stars and 15 coins.
        Assert.Equal(3, StaticVariables.CategoryArray1[0]);
        Assert.Equal("15", Text("CoinsGotText"));
        Assert.Equal(Vector3.one.ToString(), Obj("CompleteStar2").transform.localScale.ToString());
        Assert.Equal(Vector3.zero.ToString(), Obj("CompleteStar3").transform.localScale.ToString());
    }

    [Fact]
    public void LastLevel_UnlocksTheNextCategory()
    {
        StartLevel(1, 10, 0, "Bags1=10");
        Do("tap StartBtn");
        // Setting 7 customers done and 210 coins puts the next customer last, so serving one
        // finishes level 10.
        StaticVariables.CustomerDonePurchasing = 7;
        StaticVariables.CustomerCoins = 210;
        ServeInCash();
        Do("wait 3");
        Assert.Equal(1, Pref("SecondCategory"));
        Assert.Equal(1, Pref("Category1Done"));
        Application.LoadLevel(Scenes.Selection);
        Do("wait 1");
        Assert.True(Interactable("Category2"));
    }

    [Fact]
    public void FreeCoins_RewardedVideoGives15()
    {
        StartLevel(1, 1, 20);
        Do("call calculationScript.FreeRewardedCoinsClick");
        // A rewarded video adds 15 coins, so 20 becomes 35.
        Assert.Equal(35, Pref("TotalCoins"));
        Assert.Equal("35", Text("TotalCoinsText"));
    }
}

/// <summary>
/// Tests for leaving a level, a fresh next level, music across scenes, and analytics by platform.
/// </summary>
public class LeavingTests
{
    [Fact]
    public void Leave_BackToSelectionOrItsLevelScreen()
    {
        StartLevel(2, 1);
        Do("call calculationScript.BackButton");
        Do("wait 1");
        Assert.Equal(1, Application.loadedLevel);
        Do("call SelectionScript.GamePlayStart 1");
        Do("wait 2");
        // Level selection returns to scene 1 with the category 2 level screen open.
        Do("call calculationScript.LevelSelectionButton");
        Do("wait 1.5");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Active("LevelScreen") && Active("C2Level1") && !Active("C1Level1"));
    }

    [Fact]
    public void NextLevel_AfterLevelSelectionStartsFromItsFirstCustomer()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        for (int c = 0; c < 3; c++) ServeInCash();
        Do("call calculationScript.LevelSelectionButton");
        Do("wait 1.5");
        Do("call SelectionScript.GamePlayStart 2");
        Do("wait 2");
        // After level selection, starting level 2 sets the customer, coin and item counters back
        // to 0.
        Assert.Equal(0, StaticVariables.CustomerDonePurchasing);
        Assert.Equal(0, StaticVariables.CustomerCoins);
        Assert.Equal(0, StaticVariables.CustomerItemsPurchased);
    }

    [Fact]
    public void DontDestroy_MusicSurvivesSceneLoads()
    {
        FreshStart();
        var music = Obj("BackgroundMusic");
        Do("call SelectionScript.CategorySelection 1");
        Do("call SelectionScript.GamePlayStart 1");
        Do("wait 2");
        Assert.Equal(2, Application.loadedLevel);
        // The same BackgroundMusic object is found after the gameplay scene loads.
        Assert.Same(music, Obj("BackgroundMusic"));
        Assert.True(music.activeInHierarchy);
    }

    [Fact]
    public void Analytics_OnlyOnPhoneBuilds()
    {
        var found = Application.platform;
        StartLevel(1, 1);
        // On the test host no analytics calls are recorded. The finally block restores the
        // platform for later tests.
        Assert.Empty(FlurryAgent.Instance.Calls);
        try
        {
            Application.platform = RuntimePlatform.Android;
            StartLevel(1, 2);
            Assert.Contains("logEvent Category1Level2", FlurryAgent.Instance.Calls);
            Assert.Contains("logEvent GamePlayNew", FlurryAgent.Instance.Calls);
            Application.platform = RuntimePlatform.IPhonePlayer;
            Do("call LevelTargetScript.HomeButton");
            Assert.Equal("onEndSession", FlurryAgent.Instance.Calls.Last());
        }
        finally { Application.platform = found; }
    }
}
