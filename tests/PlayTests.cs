using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;
using static Till;

public class PlayTests
{
    [Fact]
    public void J10_StartLevel_BringsCustomerItemAndKeypad()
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
        var bar = Obj(Customer()).transform.GetChild(1).GetComponent<Image>();
        float before = bar.fillAmount;
        Do("wait 2");
        Assert.True(bar.fillAmount < before);
    }

    [Fact]
    public void J11_Keypad_RingsUpTheItemPrice()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        Until(() => Active("popup1") && Interactable("Button1"));
        Type(Price());
        Assert.Equal(Price(), Text("TextObj"));
        Do("tap PlusButton");
        Assert.Equal(Price(), Text("BillTextShow"));
        Assert.Equal("0", Text("TextObj"));
        Assert.False(Interactable("Button1"));
        Assert.True(Active("ShopperHint"));
    }

    [Fact]
    public void J13_BagItem_BringsPaymentPrompt()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        RingUpAndBag();
        Assert.Equal("ShopperBag", Obj("ShopperBag").transform.GetChild(0).gameObject.transform.parent.name);
        Assert.Equal(1, StaticVariables.CustomerDonePurchasing);
        Assert.True(Active("popup2") && Active("CustomerPoint"));
        Assert.True(Interactable(Customer()));
    }

    [Fact]
    public void J14_Cash_TakesNotesGivesChangeAndCallsNextCustomer()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        RingUpAndBag();
        string first = Customer();
        PayCash();
        Do("wait 5");
        Assert.Equal("1", Text("NoOfCustomersDoneText"));
        Assert.Equal(10, Pref("TotalCoins"));
        Assert.Equal(4, Pref("Bags1"));
        Assert.NotEqual(first, Customer());
        Assert.Equal(0f, StaticVariables.AmountCalculationForCustomer);
    }

    [Fact]
    public void J18_LevelComplete_PaysUnlocksAndShowsStars()
    {
        StartLevel(1, 1);
        Do("tap StartBtn");
        for (int c = 0; c < 3; c++) ServeInCash();
        Do("wait 4");
        Assert.Equal(30, Pref("TotalCoins"));
        Assert.Equal(2, Pref("Bags1"));
        Assert.Equal(3, StaticVariables.CategoryArray1[0]);
        Assert.Equal("1,1,0,0,0,0,0,0,0,0", PlayerPrefs.GetString("Catergory1Unlock"));
        Assert.Equal("30", Text("CoinsGotText"));
        Assert.Equal(Vector3.one.ToString(), Obj("CompleteStar3").transform.localScale.ToString());
        Assert.Equal(new Vector3(0, 0, 0).ToString(), Obj("LevelComplete").transform.localPosition.ToString());
    }
}
