using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the host as a player does: a fresh start, then commands.</summary>
public static class Play
{
    /// <summary>A first run: no saved progress, every static reset, the selection screen open.</summary>
    public static void FreshStart()
    {
        foreach (var o in EngineHost.Objects().ToList()) UnityEngine.Object.Destroy(o);
        EngineHost.Frame();
        PlayerPrefs.DeleteAll();
        foreach (var f in typeof(StaticVariables).GetFields().Where(f => f.Name.StartsWith("Category") && f.FieldType == typeof(int[])))
            f.SetValue(null, f.Name.EndsWith("Unlock") ? new[] { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 } : new int[10]);
        StaticVariables.resetAllVariables();
        StaticVariables.CatergorySelect = StaticVariables.CurrentLevel = 0;
        StaticVariables.LevelSelectBtnPress = false;
        Time.timeScale = 1f;
        UnityEngine.Random.InitState(1);
        FlurryAgent.Instance.Calls.Clear();
        Scenes.Start();
        Till.Until(() => Application.loadedLevel == 1);
        EngineHost.Frame();
    }

    public static void Do(string command) { Program.Run(command.Split(' ')); }
    public static GameObject Obj(string name) { return Program.Object(name); }
    public static string Text(string name) { return Obj(name).GetComponent<Text>().text; }
    public static bool Active(string name) { return Obj(name).activeInHierarchy; }
    public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    /// <summary>What the game prints while the action runs.</summary>
    public static string Output(Action action)
    {
        var saved = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try { action(); } finally { Console.SetOut(saved); }
        return writer.ToString();
    }
}

/// <summary>The till, played as a player plays it.</summary>
public static class Till
{
    public static void Until(Func<bool> condition, float seconds = 20f)
    {
        for (float t = 0; !condition(); t += EngineHost.FrameTime)
        {
            if (t > seconds) throw new TimeoutException("waited " + seconds + " s");
            EngineHost.Frame();
        }
    }

    /// <summary>Opens a category and starts a level, with enough stars for any gate.</summary>
    public static void StartLevel(int category, int level, int coins = 0, string prefs = "")
    {
        Play.FreshStart();
        Play.Do("call SelectionScript.CategorySelection " + category);
        PlayerPrefs.SetInt("TotalCoins", coins);
        foreach (var pref in prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            PlayerPrefs.SetInt(pref.Split('=')[0], int.Parse(pref.Split('=')[1]));
        StaticVariables.CategoryArray1 = new[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 };
        Play.Do("call SelectionScript.GamePlayStart " + level);
        Play.Do("wait 2");
    }

    public static bool Interactable(string name) { return Play.Obj(name).GetComponent<UnityEngine.UI.Button>().interactable; }
    public static GameObject Item() { return Play.Obj("Items").transform.GetChild(0).gameObject; }
    public static string Customer() { return Play.Obj("CustomersList").transform.GetChild(0).gameObject.name; }

    public static string Price()
    {
        int i = StaticVariables.RandomItem - 1;
        return StaticVariables.RandomGroupItem == 2 ? StaticVariables.ItemsPriceList2[i] : StaticVariables.ItemsPriceList1[i];
    }

    public static void Type(string digits)
    {
        foreach (char c in digits) Play.Do("tap " + (c == '.' ? "ButtonDot" : "Button" + c));
    }

    /// <summary>Rings up and bags every item of the customer, until the payment prompt shows.</summary>
    public static void RingUpAndBag()
    {
        do
        {
            Until(() => Play.Active("popup1") && Interactable("Button1"));
            Type(Price());
            Play.Do("tap PlusButton");
            Play.Do("wait 0.6");
            Program.Drag(Item(), Play.Obj("ShopperBag"));
            Play.Do("wait 0.2");
        } while (StaticVariables.CustomerItemsPurchased < StaticVariables.restrictNoOfOrdersForCustomer);
    }

    /// <summary>Taps the customer, keys in the cash they hold and lays their notes on the zones.</summary>
    public static void HandOverCash()
    {
        Play.Do("tap " + Customer());
        Until(() => Play.Active("popup3") && Interactable("Button1"));
        Type(StaticVariables.CustomerHaveRupees.ToString());
        Play.Do("tap TotalButton");
        Play.Do("wait 1");
        var notes = Play.Obj("Dollars" + StaticVariables.CustomerHaveRupees).transform;
        while (notes.childCount > 0)
        {
            var note = notes.GetChild(0).gameObject;
            Program.Drag(note, Play.Obj(note.name + "Dollar"));
        }
        Play.Do("wait 1");
    }

    /// <summary>Takes the customer's cash, gives the change back piece by piece and files the slip.</summary>
    public static void PayCash()
    {
        HandOverCash();
        GiveChange(StaticVariables.ReturnAmout);
        Until(() => Play.Active("CashSlip"));
        Play.Do("drag CashSlip Wallet");
    }

    /// <summary>Level 1 of category 1 with the keypad open, for the item given.</summary>
    public static void OpenKeypadOn(int group, int item)
    {
        StartLevel(1, 1);
        Play.Do("tap StartBtn");
        Until(() => Play.Active("popup1") && Interactable("Button1"));
        StaticVariables.RandomGroupItem = group;
        StaticVariables.RandomItem = item;
        Play.Do("tap ClearButton");
    }

    public static void GiveChange(float owed)
    {
        var pieces = new[] { (100f, "100D"), (50f, "50D"), (20f, "20D"), (10f, "10D"), (5f, "5D"), (2f, "2D"), (1f, "1D"), (0.5f, "50C"), (0.25f, "25C"), (0.1f, "10C"), (0.05f, "5C"), (0.01f, "1C") };
        foreach (var (value, name) in pieces)
            while (owed >= value - 0.001f)
            {
                Play.Do("drag " + name + "(Clone) Wallet");
                Play.Do("wait 1.1");
                owed -= value;
            }
    }

    /// <summary>Serves one customer in cash on the keypad, until the next one (or the end) comes.</summary>
    public static void ServeInCash()
    {
        RingUpAndBag();
        PayCash();
        Play.Do("wait 5");
    }
}
