/*
 * Tests for the screens around play: the level target popup, pause and settings, and the store.
 * Each test resets the game through FreshStart or StartLevel from Play.cs, sends text commands
 * through Do, then checks PlayerPrefs, StaticVariables fields, UI text, active flags and popup
 * positions. A popup shown in front sits at the local origin, and a closed one sits at (0,-800,0).
 * Tests that call AnswerPaid(true) set it back to false in a finally block, because the setting is
 * static and later tests expect coin packs to go unpaid by default.
 */
using UnityEngine;
using UnityEngine.UI;
using GSSAndroidInApp;
using Xunit;
using static Play;
using static Till;

/// <summary>
/// Tests for the popup shown before a level starts: the power-up counts, the device offers and
/// their price against TotalCoins, and the buttons that lead on to the special offer or the store.
/// </summary>
public class TargetPopupTests
{
    [Fact]
    public void TargetPopup_ShowsCountsSoundSpecialAndStart()
    {
        // FreshStart is used instead of StartLevel so that Category1Random and Music can be set
        // after the category is chosen and before the level starts.
        FreshStart();
        Do("call SelectionScript.CategorySelection 1");
        PlayerPrefs.SetInt("Category1Random", 1);
        PlayerPrefs.SetInt("Music", 1);
        Do("call SelectionScript.GamePlayStart 1");
        Do("wait 2");
        // A fresh start holds 5 bags, 1 robot and 1 candy. Later tests build on these counts: one
        // bag bought gives 6, and one served customer leaves 4.
        Assert.Equal(new[] { "5", "1", "1" }, new[] { Text("BagsText"), Text("RobotText"), Text("CandiesText") });
        Assert.Equal("UI/Sound_on", Obj("SoundBtn").GetComponent<Image>().sprite.name);
        // Music set to 1 shows the music-off sprite, while Sound left unset (read as 0) shows the
        // sound-on sprite.
        Assert.Equal("UI/MusicOff", Obj("MusicBtn").GetComponent<Image>().sprite.name);
        Assert.True(Active("SpecialOfferButton") && Active("BG1") && Interactable("StartBtn"));
        Assert.Equal("(0.0, 0.0, 0.0)", Obj("LevelTargetPopup").transform.localPosition.ToString());
    }

    [Fact]
    public void BuyNow_UnlocksTheLevelsDeviceForCoins()
    {
        StartLevel(1, 3, 600);
        Assert.True(Active("AtmMenu") && Active("AtmMenuPrice") && Active("BuyNowBtn"));
        Assert.Equal("(0.0, 0.0, 0.0)", Obj("unlockPopup").transform.localPosition.ToString());
        // BuyNow takes 500 of the 600 coins, leaving 100, and records the card terminal for
        // category 1 in AtmCard1.
        Do("call LevelTargetScript.BuyNow");
        Assert.Equal(100, Pref("TotalCoins"));
        Assert.Equal(1, Pref("AtmCard1"));
        Assert.True(Active("ATMScannerMachine") && !Active("unlockPopup"));
        Assert.Equal("100", Text("TotalCoinsText"));
    }

    [Fact]
    public void DeviceOffer_EnoughCoinsMeansTheDevicesPrice()
    {
        // On level 5, 700 coins afford the barcode offer. On level 8 the same 700 do not afford
        // the NFC offer, so the price and BuyNow are hidden and the coin-pack button and notice
        // are shown instead.
        StartLevel(1, 5, 700);
        Assert.True(Active("BarCodeMenuPrice") && Active("BuyNowBtn"));
        StartLevel(1, 8, 700);
        Assert.True(!Active("NFCMEnuPrice") && !Active("BuyNowBtn") && Active("CoinsBuyBtn") && Active("NotEnoughText"));
        Do("call LevelTargetScript.BuyCoins");
        // The finally block puts the purchase answer back to unpaid even if the call throws.
        try { AndroidInAppPurchases.AnswerPaid(true); Do("call StoreScript.coin1Clicked"); }
        finally { AndroidInAppPurchases.AnswerPaid(false); }
        // A paid coin1 pack still leaves BuyNow hidden here, unlike the coin2 pack in
        // CoinPackFromUnlockPopup_RestoresBuyNowWhenEnough.
        Assert.True(!Active("BuyNowBtn") && Active("CoinsBuyBtn"));
    }

    [Fact]
    public void BuyNow_ShortOfCoins_ShowsNotEnoughOnBarcodeAndNfcLevels()
    {
        // 699 coins is one short of the 700 that sufficed on level 5, so BarCode1 stays 0.
        StartLevel(1, 5, 699);
        Do("call LevelTargetScript.BuyNow");
        Assert.True(Active("NotEnoughObj"));
        Assert.Equal(0, Pref("BarCode1"));
        // 999 coins are still short on the NFC level, and a refused purchase leaves TotalCoins as
        // it was.
        StartLevel(1, 8, 999);
        Do("call LevelTargetScript.BuyNow");
        Assert.True(Active("NotEnoughObj"));
        Assert.Equal(999, Pref("TotalCoins"));
    }

    [Fact]
    public void BuyLaterAndBuyCoins_LeaveTheOfferForTargetSpecialOrStore()
    {
        StartLevel(1, 3, 0);
        Do("call LevelTargetScript.BuyLater");
        Do("wait 1");
        Assert.False(Active("unlockPopup"));
        Assert.Equal("(0.0, 0.0, 0.0)", Obj("LevelTargetPopup").transform.localPosition.ToString());
        // The first BuyCoins from the unlock popup opens SpecialPopup and sets
        // StoreFromUnlockItemPopup. The second call moves on to StorePopup.
        Do("call LevelTargetScript.BuyCoins");
        Do("wait 1");
        Assert.Equal("(0.0, 0.0, 0.0)", Obj("SpecialPopup").transform.localPosition.ToString());
        Assert.True(StaticVariables.StoreFromUnlockItemPopup && Active("SpecialOfferButton"));
        Do("call LevelTargetScript.BuyCoins");
        Do("wait 1");
        Assert.Equal("(0.0, 0.0, 0.0)", Obj("StorePopup").transform.localPosition.ToString());
    }

    [Fact]
    public void PowerUps_BoughtOnTheTargetPopup()
    {
        // 610 coins exactly cover one bag, one robot and one candy: each count rises by one and
        // the balance ends at 0.
        StartLevel(1, 1, 610);
        Do("call LevelTargetScript.BagButtons");
        Do("call LevelTargetScript.RobotButtons");
        Do("call LevelTargetScript.CandiesButtons");
        Assert.Equal(new[] { 6, 2, 2, 0 }, new[] { Pref("Bags1"), Pref("Robot1"), Pref("Candy1"), Pref("TotalCoins") });
        Assert.Equal(new[] { "6", "2", "2", "0" }, new[] { Text("TopBagsText"), Text("TopRobotsText"), Text("TopCandiesText"), Text("TotalCoinsText") });
        Assert.False(Active("NotEnoughObj"));
        // A fourth purchase with 0 coins shows NotEnoughObj and leaves Bags1 at 6.
        Do("call LevelTargetScript.BagButtons");
        Assert.True(Active("NotEnoughObj"));
        Assert.Equal(6, Pref("Bags1"));
        Do("call LevelTargetScript.CloseButtonNotEnough");
        Assert.False(Active("NotEnoughObj"));
    }

    [Fact]
    public void BagButtons_EnoughBagsMakeStartUsable()
    {
        // On level 6 the fresh 5 bags keep Start disabled and the bag button dimmed (red channel
        // 100). One tap buys a bag for 10 coins (100 to 90), which enables Start and restores the
        // red channel to 255.
        StartLevel(1, 6, 100);
        Assert.False(Interactable("StartBtn"));
        Assert.Equal(100, ((Color32)Obj("BagBtn").GetComponent<Image>().color).r);
        Do("tap BagBtn");
        Assert.Equal(90, Pref("TotalCoins"));
        Assert.True(Interactable("StartBtn"));
        Assert.Equal(255, ((Color32)Obj("BagBtn").GetComponent<Image>().color).r);
    }
}

/// <summary>
/// Tests for pausing, the settings toggles, and leaving a level by restart or home.
/// </summary>
public class PauseAndSettingsTests
{
    [Fact]
    public void PauseSettingsAndToggles()
    {
        StartLevel(1, 1);
        // Pausing sets Time.timeScale to 0 and sets PauseGamePlay. Resuming restores 1 and leaves
        // PauseBelt cleared.
        Do("call LevelTargetScript.PauseButton");
        Do("wait 1");
        Assert.True(Active("PausePopup") && StaticVariables.PauseGamePlay);
        Assert.Equal(0f, Time.timeScale);
        Do("call LevelTargetScript.ResumeButton");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("PausePopup") || StaticVariables.PauseBelt);

        Do("call LevelTargetScript.SettingButton");
        Do("wait 1");
        // Sound goes from unset to 1 and swaps to the sound-off sprite. Two taps on Music stop the
        // BackgroundMusic source and then start it again.
        Do("tap SoundBtn");
        Assert.Equal(1, Pref("Sound"));
        Assert.Equal("UI/Sound_off", Obj("SoundBtn").GetComponent<Image>().sprite.name);
        Do("tap MusicBtn");
        Assert.Equal(1, Pref("Music"));
        Assert.False(Obj("BackgroundMusic").GetComponent<AudioSource>().isPlaying);
        Do("tap MusicBtn");
        Assert.True(Obj("BackgroundMusic").GetComponent<AudioSource>().isPlaying);
        Do("tap CloseButtonSetting");
        Do("wait 1");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("(0.0, -800.0, 0.0)", Obj("settingPopup").transform.localPosition.ToString());

        // Output redirects Console.Out only while the action runs, so the captured text holds what
        // RateUsClicked prints within half a second.
        string output = Output(() => { Do("call LevelTargetScript.RateUsClicked"); Do("wait 0.5"); });
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.syrinia.supermarket.cashier.cashregister", output);
    }

    [Fact]
    public void RestartAndHome_ResetTheLevelAndLeave()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        RingUpAndBag();
        // Restarting after one bagged customer sets CustomerDonePurchasing back to 0, reloads
        // scene 2 and shows the target popup again. Home then loads scene 1.
        Do("call LevelTargetScript.RestartButton");
        Do("wait 1");
        Assert.Equal(0, StaticVariables.CustomerDonePurchasing);
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Active("LevelTargetPopup"));
        Do("call LevelTargetScript.HomeButton");
        Do("wait 1");
        Assert.Equal(1, Application.loadedLevel);
    }
}

/// <summary>
/// Tests for store tabs, coin and device purchases, coin packs behind AnswerPaid, and where closing
/// the store leads.
/// </summary>
public class StoreTests
{
    [Fact]
    public void Store_TabsPurchasesAndClosing()
    {
        StartLevel(1, 1, 3000);
        Do("tap StartBtn");
        Do("call StoreScript.powerUpsClicked");
        Assert.True(Active("BagsBtn") && !Active("Coin1"));
        Do("call StoreScript.machinesClicked");
        Assert.True(Active("ATmBtn") && !Active("BagsBtn"));
        Do("call StoreScript.bagClicked");
        Do("call StoreScript.robotClicked");
        Do("call StoreScript.candyClicked");
        Do("call StoreScript.creditCardClicked");
        Do("call StoreScript.barCodeClicked");
        Do("call StoreScript.nfcClicked");
        // Subtracting 190 turns the leftover balance into the expected 0, so the six purchases
        // cost 2810 of the 3000 coins.
        Assert.Equal(new[] { 6, 2, 2, 1, 1, 1, 0 }, new[] { Pref("Bags1"), Pref("Robot1"), Pref("Candy1"), Pref("AtmCard1"), Pref("BarCode1"), Pref("NFC1"), Pref("TotalCoins") - 190 });
        Assert.True(Active("ATMScannerMachine") && Active("NFCMAchine") && Active("BarCodeMachine"));

        // The top bag button opens the store with time stopped. Closing it restores timeScale 1,
        // hides the target popup and switches the store back to the coin tab.
        Do("tap BagsButtonTop");
        Do("wait 1");
        Assert.Equal(0f, Time.timeScale);
        Do("tap CloseButtonStore");
        Do("wait 1");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("LevelTargetPopup"));
        Assert.True(Active("Coin1") && !Active("BagsBtn"));
        Assert.Equal("(0.0, -800.0, 0.0)", Obj("StorePopup").transform.localPosition.ToString());
    }

    [Fact]
    public void StorePurchases_ShortOfCoinsChangeNothing()
    {
        StartLevel(1, 1, 399);
        foreach (var buy in new[] { "robotClicked", "creditCardClicked", "barCodeClicked", "nfcClicked" })
        {
            // NotEnoughObj is closed before each purchase, so every assert sees a notice raised by
            // that purchase alone.
            Do("call LevelTargetScript.CloseButtonNotEnough");
            Do("call StoreScript." + buy);
            Assert.True(Active("NotEnoughObj"));
        }
        Assert.Equal(399, Pref("TotalCoins"));
        // Robot1 stays at its fresh-start count of 1, and nothing is bought.
        Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { Pref("Robot1"), Pref("AtmCard1"), Pref("BarCode1"), Pref("NFC1") });
    }

    [Fact]
    public void CoinPacks_UnpaidByDefaultGrantedWhenPaid()
    {
        StartLevel(1, 1, 0);
        Do("call StoreScript.coin1Clicked");
        Do("tap BuySpecialButton");
        Assert.Equal(0, Pref("TotalCoins"));
        try
        {
            AndroidInAppPurchases.AnswerPaid(true);
            Do("call StoreScript.coin2Clicked");
            Do("tap BuySpecialButton");
        }
        finally { AndroidInAppPurchases.AnswerPaid(false); }
        // The unpaid coin1 pack granted nothing. The paid coin2 pack gives 1000 coins and raises
        // bags from 5 to 10 and robots and candies from 1 to 4.
        Assert.Equal(1000, Pref("TotalCoins"));
        Assert.Equal(new[] { 10, 4, 4 }, new[] { Pref("Bags1"), Pref("Robot1"), Pref("Candy1") });
        Assert.Equal("1000", Text("TotalCoinsText"));
    }

    [Fact]
    public void CoinPackFromUnlockPopup_RestoresBuyNowWhenEnough()
    {
        // 200 coins fall short on the barcode level. The paid coin2 pack adds 1000, and the unlock
        // popup switches back to BuyNow and the price.
        StartLevel(1, 5, 200);
        Do("call LevelTargetScript.BuyCoins");
        try { AndroidInAppPurchases.AnswerPaid(true); Do("call StoreScript.coin2Clicked"); }
        finally { AndroidInAppPurchases.AnswerPaid(false); }
        Assert.True(Active("BuyNowBtn") && Active("BarCodeMenuPrice") && !Active("CoinsBuyBtn"));
    }

    [Fact]
    public void StoreOpenedFromTargetPopup_ClosesBackToIt()
    {
        // StartLevel splits the prefs string on spaces and '=' and stores Category1Random as 4.
        StartLevel(1, 4, 0, "Category1Random=4");
        Do("tap StoreButton");
        Do("wait 1");
        Do("tap SpecialOfferButton");
        Do("wait 1");
        Do("tap CloseButtonSpecial");
        Do("wait 1");
        Do("tap CloseButtonStore");
        Do("wait 1");
        Assert.True(Active("LevelTargetPopup") && Active("StorePopup"));
        Do("tap StartBtn");
        // Starting the level clears StoreFromTarget.
        Assert.False(StaticVariables.StoreFromTarget);
    }

    [Fact]
    public void SpecialOfferPopup_OpensFromStoreAndCloses()
    {
        // Opening the special offer from the target popup hides both the store and the target
        // popup. Closing the offer slides it back to (0,-800,0) and leaves the store showing.
        StartLevel(1, 1, 0, "Category1Random=1");
        Do("tap SpecialOfferButton");
        Assert.False(Active("StorePopup") || Active("LevelTargetPopup"));
        Assert.Equal("(0.0, 0.0, 0.0)", Obj("SpecialPopup").transform.localPosition.ToString());
        Do("tap CloseButtonSpecial");
        Assert.True(Active("StorePopup"));
        Assert.Equal("(0.0, -800.0, 0.0)", Obj("SpecialPopup").transform.localPosition.ToString());
    }
}
