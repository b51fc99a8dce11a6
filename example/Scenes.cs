// The host's scenes: what Unity loads from the scene files, built in code. Each builder creates
// the objects the scripts reach, with the components their callers fetch, fills every public
// field, and wires the buttons and the fade panel's event as the scene does. No game logic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the three scenes in code and hands each builder to EngineHost under its scene name; every
/// builder starts a fresh name table, creates and registers objects, wires listeners, and only then
/// fills the scripts' fields from that table.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Names passed both to EngineHost.RegisterScene and to Application.LoadLevel, so a change here
    /// must match every LoadLevel call that uses the same string.
    /// </summary>
    public const string Splash = "Splash", Selection = "SelectionScene", GamePlay = "GamePlay";

    /// <summary>
    /// Name table shared by Make and Fill: each key is an object's own name or a script field name,
    /// and a later registration under the same key replaces the earlier one; each builder starts a
    /// fresh table, so one scene's objects never resolve in another.
    /// </summary>
    static Dictionary<string, GameObject> byField;

    /// <summary>Registers the three scenes and loads Splash.</summary>
    public static void Start()
    {
        // Every builder is registered before the first LoadLevel, so Splash and the scenes it
        // leads to each find a builder for their name.
        EngineHost.RegisterScene(Splash, BuildSplash);
        EngineHost.RegisterScene(Selection, BuildSelection);
        EngineHost.RegisterScene(GamePlay, BuildGamePlay);
        Application.LoadLevel(Splash);
        EngineHost.Frame();
    }

    /// <summary>The splash screen: goes on to SelectionScene after a second, each time it loads.</summary>
    public class SplashScreen : MonoBehaviour
    {
        /// <summary>
        /// A coroutine Start, so the one-second wait happens across frames and the host's wait
        /// command can move past it.
        /// </summary>
        IEnumerator Start()
        {
            yield return new WaitForSeconds(1f);
            // Loads the selection scene by the same constant it was registered under.
            Application.LoadLevel(Selection);
        }
    }

    /// <summary>An object, registered under its name and the script fields that mean it.</summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, params string[] fields)
    {
        var go = new GameObject(name);
        // SetParent with worldPositionStays false keeps the child's local position, so later At
        // calls place it relative to its parent.
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.SetActive(active);
        // The object's own name is appended last, so it is always a key; an inactive object is
        // registered too, which lets Fill hand out objects that start hidden.
        foreach (var f in fields.Append(name)) byField[f] = go;
        return go;
    }

    /// <summary>
    /// Returns the object rather than the component, so calls chain as
    /// Make(...).With&lt;A&gt;().With&lt;B&gt;().
    /// </summary>
    static GameObject With<T>(this GameObject go) where T : Component, new() { go.AddComponent<T>(); return go; }
    static GameObject Ui(string name, GameObject parent = null, bool active = true, params string[] fields) { return Make(name, parent, active, fields).With<Image>(); }
    static GameObject Label(string name, GameObject parent = null, bool active = true, params string[] fields) { return Make(name, parent, active, fields).With<Text>(); }
    static GameObject Sound(string name, params string[] fields) { return Make(name, null, true, fields).With<AudioSource>(); }
    static GameObject At(this GameObject go, float x, float y) { go.transform.localPosition = new Vector3(x, y, 0); return go; }
    /// <summary>
    /// The tag matters to Program.Drag: an object tagged "NotMove" counts as not picked up, so no
    /// trigger contact is delivered for it, while the default "Untagged" allows contact.
    /// </summary>
    static GameObject Draggable<T>(this GameObject go, string tag = "Untagged") where T : Collider2D, new() { go.tag = tag; return go.With<Image>().With<T>(); }

    static GameObject Btn(string name, GameObject parent, Action onClick, bool interactable = true, params string[] fields)
    {
        var go = Ui(name, parent, true, fields).With<Button>();
        go.GetComponent<Button>().interactable = interactable;
        // A null handler adds no listener here; those buttons are wired later, once the objects
        // their handlers need are registered.
        if (onClick != null) go.GetComponent<Button>().onClick.AddListener(() => onClick());
        return go;
    }

    /// <summary>Fills every public GameObject field still empty from the registered objects, and
    /// every Sprite field with its placeholder; a field with no object is an error.</summary>
    static T Fill<T>(T script) where T : MonoBehaviour
    {
        // Only public instance fields are visited; arrays are skipped, which is why LevelsC1,
        // walletHaveDollars, PurchaseItem and the like are assigned directly.
        foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Sprite fields are set every time, even when already set, from a "UI/" path named
            // after the field.
            if (f.FieldType == typeof(Sprite)) f.SetValue(script, Resources.Load<Sprite>("UI/" + f.Name));
            else if (f.FieldType == typeof(GameObject) && f.GetValue(script) == null)
            {
                // Fails at build time rather than leaving a null field for the game to trip on
                // later.
                if (!byField.TryGetValue(f.Name, out var go)) throw new InvalidOperationException(typeof(T).Name + "." + f.Name + " has no object");
                f.SetValue(script, go);
            }
        }
        return script;
    }

    /// <summary>
    /// Indices run from 1, not 0, and ToArray runs the builder at once; for example Row(10, ...)
    /// calls make with 1 to 10 and index 0 of the result holds item 1.
    /// </summary>
    static GameObject[] Row(int count, Func<int, GameObject> make) { return Enumerable.Range(1, count).Select(make).ToArray(); }

    static void BuildSplash()
    {
        byField = new Dictionary<string, GameObject>();
        // Music starts playing at once while the splash screen waits.
        var music = Sound("BackgroundMusic").With<DontDestroy>();
        music.GetComponent<AudioSource>().Play();
        Make("SplashScreen").With<SplashScreen>();
    }

    static void BuildSelection()
    {
        byField = new Dictionary<string, GameObject>();
        var manager = Make("SelectionScript");
        var script = manager.AddComponent<SelectionScript>();
        // Registered under its own name and the field name "FAdeObj"; the panel starts shown, so a
        // first toggle hides and deactivates it, and only a later toggle, once the panel is active
        // again, raises Shown and calls LoadScene.
        var fade = Make("Fade", null, true, "FAdeObj").With<EasyTween>();
        fade.GetComponent<EasyTween>().Shown.AddListener(script.LoadScene);
        Sound("TapSound"); Sound("PopupSound");
        Sound("BackButton", "BackBtn").With<Button>().GetComponent<Button>().onClick.AddListener(script.BackButton);
        var categories = Make("CategoryList", null, true, "categoryObj").At(0, -800);
        Btn("Category1", categories, () => script.CategorySelection(1));
        for (int c = 2; c <= 5; c++)
        {
            // Copy of the loop variable: the lambda would otherwise share c and, clicked after the
            // loop, pass 6 for every category.
            int n = c;
            // Categories 2 to 5 start grayed and not interactable and are registered as
            // "Catergory2" to "Catergory5" for the script's fields.
            Btn("Category" + c, categories, () => script.CategorySelection(n), false, "Catergory" + c).GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        }
        // The level screen starts inactive, so its buttons cannot be tapped until it is shown.
        var levelScreen = Make("LevelScreen", null, false).At(0, -800);
        Btn("LevelScreenBack", levelScreen, script.LevelScreenBack);
        var levels = new GameObject[5][];
        for (int c = 0; c < 5; c++)
            levels[c] = Row(10, i =>
            {
                // The name reads c while Row runs eagerly inside this iteration, giving C1Level1
                // to C5Level10; the handler gets only the level number i, from 1 to 10, not the
                // category.
                var level = Btn("C" + (c + 1) + "Level" + i, levelScreen, () => script.GamePlayStart(i), false);
                level.SetActive(false);
                level.GetComponent<Image>().color = new Color32(100, 100, 100, 255);
                // Three hidden stars per level, named as in C2Level4Star3.
                for (int s = 1; s <= 3; s++) Make(level.name + "Star" + s, level, false);
                return level;
            });
        // Assigned directly because Fill does not fill arrays.
        script.LevelsC1 = levels[0]; script.LevelsC2 = levels[1]; script.LevelsC3 = levels[2]; script.LevelsC4 = levels[3]; script.LevelsC5 = levels[4];
        Make("CategoryParticles", null, true, "Particles").With<ParticleSystem>();
        Make("LevelParticles", null, true, "LevelScreenPar").With<ParticleSystem>();
        // Registered under the field spelling "NotEnoughtStarsPopup", which differs from the
        // object's name.
        var popup = Make("NotEnoughStarsPopup", null, false, "NotEnoughtStarsPopup");
        Label("StarsText", popup);
        Btn("CloseButton", popup, script.CloseButton);
        // Filled last, once every object the script's fields name has been registered.
        Fill(script);
    }

    static void BuildGamePlay()
    {
        byField = new Dictionary<string, GameObject>();
        // The till script lives on the belt object, also reachable through the field name
        // "CalculationObj".
        var belt = Make("belt1", null, true, "CalculationObj");
        var calc = belt.AddComponent<calculationScript>();
        var store = Make("GOBJ").AddComponent<StoreScript>();
        var target = Make("LevelTargetScript").AddComponent<LevelTargetScript>();
        Make("ItemsDrag").With<ItemsDrag>();
        var fade = Make("Fade", null, true, "FAdeObj").With<EasyTween>();
        // The same fade pattern as the selection scene, but the finished show goes to the till
        // script's LoadScene.
        fade.GetComponent<EasyTween>().Shown.AddListener(calc.LoadScene);
        foreach (var s in new[] { "TapSound", "PopupSound", "PauseSound", "TargetBtns", "WrongPress", "StarsSound" }) Sound(s);
        Make("TransBG");

        // Top bar
        var top = Make("TopBar");
        Label("TotalCoinsText", top, true, "TotalCoins");
        Label("TopBagsText", top, true, "BagsTopText");
        Label("TopRobotsText", top, true, "RobotTopText");
        Label("TopCandiesText", top, true, "CandyTopText");
        Label("LevelNo", top); Label("CustomerTarget", top);
        Label("NoOfCustomersDoneText", top, true, "NoOfCustomersDone");
        // The button is looked up at click time and passed to its own handler, so the handler
        // receives the tapped object.
        Btn("CandyButtonTop", top, null).GetComponent<Button>().onClick.AddListener(() => calc.CandyButtonTop(byField["CandyButtonTop"]));
        Btn("RobotButtonTop", top, null).GetComponent<Button>().onClick.AddListener(() => calc.RobotButtonTop(byField["RobotButtonTop"]));
        Btn("CoinsButton", top, store.CoinsButton);
        Btn("BagsButtonTop", top, store.BagsButtonTop);
        // Five hidden backgrounds, BG1 to BG5, set straight into the array.
        target.BG = Row(5, i => Make("BG" + i, null, false));

        // Level target popup and the device offer
        var targetPopup = Make("LevelTargetPopup", null, true, "LevelTarget").At(0, -800);
        Label("BagsText", targetPopup, true, "BagsTargetText"); Label("RobotText", targetPopup); Label("CandiesText", targetPopup);
        Btn("BagBtn", targetPopup, target.BagButtons);
        // No handler yet; the closing table at the end wires it to StoreButtonTarget.
        Btn("StoreButton", targetPopup, null, true, "storeBtn");
        // Starts not interactable, so a tap on it fails until a script enables it.
        Btn("StartBtn", targetPopup, calc.StartButton, false);
        var unlock = Make("unlockPopup").At(0, -800);
        foreach (var menu in new[] { "AtmMenu", "BarCodeMenu", "NFCMEnu" })
        {
            var m = Make(menu, unlock, false);
            // Each menu gets three children named by joining, such as AtmMenuPrice.
            foreach (var part in new[] { "Picture", "Name", "Price" }) Make(menu + part, m);
        }
        Btn("BuyNowBtn", unlock, target.BuyNow);
        // Built active, so its listener is attached, then hidden.
        Btn("CoinsBuyBtn", unlock, target.BuyCoins).SetActive(false);
        Label("NotEnoughText", unlock, false);
        Btn("BuyLaterBtn", unlock, target.BuyLater);
        var notEnough = Make("NotEnoughObj", null, false);
        Btn("CloseButtonNotEnough", notEnough, target.CloseButtonNotEnough);

        // Pause and settings
        var pause = Make("PausePopup", null, false);
        // These three buttons get their handlers from the closing table at the end.
        Btn("CloseButtonPause", pause, null);
        var setting = Make("settingPopup", null, false);
        Btn("CloseButtonSetting", setting, null);
        Btn("SoundBtn", setting, null); Btn("MusicBtn", setting, null);

        // Store
        var storePopup = Make("StorePopup").At(0, -800);
        Btn("CoinsTab", storePopup, store.coinsClicked, true, "Coins");
        Btn("PowerupTab", storePopup, store.powerUpsClicked, true, "Powerup");
        Btn("MachineTab", storePopup, store.machinesClicked, true, "Machine");
        Btn("Coin1", storePopup, store.coin1Clicked, true, "coin1");
        Btn("Coin2", storePopup, store.coin2Clicked, true, "coin2");
        Btn("Coin3", storePopup, store.coin3Clicked, true, "coin3");
        // One object answers to two field names, specialBtn and specialCoins.
        Btn("SpecialOfferButton", storePopup, store.specialButtonClicked, true, "specialBtn", "specialCoins").SetActive(false);
        Btn("BagsBtn", storePopup, store.bagClicked, true, "bag").SetActive(false);
        Btn("RobotBtn", storePopup, store.robotClicked, true, "robot").SetActive(false);
        Btn("CandyBtn", storePopup, store.candyClicked, true, "candy").SetActive(false);
        Btn("ATmBtn", storePopup, store.creditCardClicked, true, "creditcard").SetActive(false);
        Btn("BarCodeBtn", storePopup, store.barCodeClicked, true, "barcode").SetActive(false);
        Btn("NFCBtn", storePopup, store.nfcClicked, true, "nfc").SetActive(false);
        Btn("CloseButtonStore", storePopup, null);
        var special = Make("SpecialPopup").At(0, -800);
        Btn("CloseButtonSpecial", special, null);
        Btn("BuySpecialButton", special, store.specialOfferClicked);

        // Till: keypad, screens, belt, bag
        var calculator = Make("Calculator", null, false);
        // Copy of the loop variable so each key passes its own digit; Button7 calls
        // button1Clicked(7).
        for (int k = 0; k <= 9; k++) { int n = k; Btn("Button" + k, calculator, () => calc.button1Clicked(n)); }
        Btn("ButtonDot", calculator, calc.dotClick);
        Btn("PlusButton", calculator, calc.PlusButton);
        // The total key starts not interactable.
        Btn("TotalButton", calculator, calc.TotalButton, false, "TotalButtonObj");
        Btn("ClearButton", calculator, calc.ClearButton, true, "ClearButtonOBj");
        var monitor = Make("ScreenMonitor", null, false);
        Label("TextObj", monitor); Label("BillTextShow", monitor); Label("BillTextScreen", monitor);
        Label("WrongAmountText", monitor, false);
        // The ReturnText label takes two field names; every payment zone has ReturnTextObj preset
        // to another object before Fill, so only scripts filled with an empty ReturnTextObj get
        // this label.
        Label("ReturnCalText", monitor, false, "ReturnTextCal"); Label("ReturnText", monitor, false, "ReturnTextObj", "ReturnTextCalShow");
        // The scanner has an Image and a BoxCollider2D, so Program.Drag can deliver a contact to
        // it once it is active.
        var scanner = Ui("BarCodeMachine", null, false, "BarCodeScanner", "BarCodeMachineIcon").With<BoxCollider2D>();
        Label("ItemPriceText", scanner); Label("TotalPriceText", scanner);
        Label("ReturnBarCodeText", scanner, false); Label("ReturnBarText", scanner, false);
        Make("Items", null, true, "ItemsObject");
        Make("CustomersList", null, true, "CustomerList").At(0, 150);
        // The bag has a collider so dragged items can make contact; its CollisionDetection script
        // is added at the end.
        var bag = Ui("ShopperBag").With<BoxCollider2D>().At(450, -130);
        Make("ShopperBagPar").With<ParticleSystem>();
        Make("CoinsParticle").With<ParticleSystem>();
        foreach (var hint in new[] { "HintObj", "ShopperHint", "BarCodeHint", "CashCollectHint", "CashCollectHint2", "CreditCardReturnHint",
            "creditCardHint", "nfcMobileHint", "CustomerPoint", "CashReturnHint2", "creditSlipHint", "CashReturnHint", "cashSlipHint", "cashSlipHint2" })
            Make(hint, null, false);
        // The table is case-sensitive, so the same hint is also registered under the capitalized
        // spelling, letting a field spelled either way resolve to one object.
        byField["CreditCardHint"] = byField["creditCardHint"]; byField["CreditSlipHint"] = byField["creditSlipHint"];
        byField["CashSlipHint"] = byField["cashSlipHint"]; byField["CashSlipHint2"] = byField["cashSlipHint2"];
        foreach (var p in new[] { "popup1", "popup2", "popup3", "popup5", "popup6" }) Make(p, null, false);

        // Payment: cash box and zones, change tray, wallet, card and phone
        var bottomLeft = Make("BottomLeft");
        var cashBox = Make("CashBox").At(-200, -200);
        // Starts at zero scale.
        cashBox.transform.localScale = Vector3.zero;
        Make("CustomerCollection", cashBox);
        var zones = new List<GameObject>();
        // The five note zones are collected so each gets a payment-collision script later, along
        // with the ATM and NFC machines.
        foreach (var z in new[] { "20Dollar", "10Dollar", "5Dollar", "2Dollar", "1Dollar" }) zones.Add(Make(z, cashBox).With<BoxCollider2D>());
        Make("popup4", null, false);
        Make("ReturnRupees", null, true, "ReturnAmountParent").At(0, -300);
        var wallet = Ui("Wallet", null, false, "wallet").With<BoxCollider2D>().At(50, -50);
        wallet.transform.localScale = Vector3.zero;
        // Row i-1 lists the notes that make 5*i dollars: group 3, Dollars15, holds a 10 and a 5;
        // group 10, Dollars50, holds 20, 20 and 10.
        int[][] notes = { new[] { 5 }, new[] { 10 }, new[] { 10, 5 }, new[] { 20 }, new[] { 20, 5 }, new[] { 20, 10 }, new[] { 20, 10, 5 }, new[] { 20, 20 }, new[] { 20, 20, 5 }, new[] { 20, 20, 10 } };
        calc.walletHaveDollars = Row(10, i =>
        {
            var group = Make("Dollars" + 5 * i, wallet, false);
            foreach (int note in notes[i - 1])
                Make(note.ToString(), group).Draggable<BoxCollider2D>("NotMove").transform.localRotation = Quaternion.Euler(0, 0, 90);
            return group;
        });
        // Ten hidden amounts, Amount5 to Amount50, in the same order as the wallet groups.
        calc.AmountPopup = Row(10, i => Make("Amount" + 5 * i, null, false));
        Ui("CashSlip", bottomLeft, false).With<BoxCollider2D>().At(408, -85);
        Ui("CashSlip2", bottomLeft, false, "CreditSlip2").With<BoxCollider2D>().At(136, -130);
        // The card keeps the default tag, so unlike the notes it can touch a zone when dragged.
        Make("CreditCard", wallet, false, "creditCard").Draggable<BoxCollider2D>().transform.localRotation = Quaternion.Euler(0, 0, 90);
        var atm = Make("ATMScannerMachine", null, false, "ATMIcon", "AtmScannerIcon").With<BoxCollider2D>();
        // The ATM machine also counts as a payment zone.
        zones.Add(atm);
        Ui("CreditCardInScanner", atm, false, "creditCard2");
        var atmCalculator = Make("AtmCalculator", atm, false, "atmCalculator");
        Label("AtmTextOBj", atmCalculator);
        Btn("AtmMachineButton", atm, null).GetComponent<Button>().onClick.AddListener(() => calc.AtmMachineButton(byField["AtmMachineButton"]));
        zones.Add(Make("NFCMAchine", null, false, "NFCIcon").With<BoxCollider2D>());
        // The inner Make runs first and creates the parent "GameObject 1", active, that holds the
        // hidden phone.
        Make("NFCMobile", Make("GameObject 1"), false, "nfcMobile").Draggable<BoxCollider2D>().At(50, 25);
        Ui("Cash1", null, false); Ui("Cash2", null, false);

        // Results
        var complete = Make("LevelComplete").At(0, -800);
        // Stars start at zero scale.
        for (int s = 1; s <= 3; s++) Make("CompleteStar" + s, complete).transform.localScale = Vector3.zero;
        Label("CoinsGotText", complete);
        var particles = Make("CompleteParticle");
        for (int p = 1; p <= 4; p++) Make("CompleteParticle" + p, particles).With<ParticleEmitter>();
        Make("LevelFailed", null, true, "LevelFail").At(0, -800);
        var saveMe = Make("SaveMePopup").At(-330, -800);
        // Fill 0 differs from 1, so Describe reports it as fill=0.00.
        Ui("GreenBar", saveMe).GetComponent<Image>().fillAmount = 0f;

        // Prefabs
        var items = Row(5, i => EngineHost.MakePrefab(Make("PurchaseItem" + i).Draggable<BoxCollider2D>("NotMove")));
        calc.NextCustomer = Row(4, i =>
        {
            // Each customer is a button that starts not interactable, with a person, a patience
            // bar and a hidden thank-you child.
            var customer = Btn("Customer" + i, null, null, false);
            Ui("Person" + i, customer);
            Ui("PatienceBar", customer);
            Ui("ThankYou", customer, false);
            return EngineHost.MakePrefab(customer);
        });
        byField["CreditCard3Pref"] = EngineHost.MakePrefab(Make("CreditCard3").Draggable<BoxCollider2D>());
        foreach (var piece in new[] { "1D", "2D", "5D", "10D", "20D", "50D", "100D" })
            byField["Dollar" + piece.TrimEnd('D')] = EngineHost.MakePrefab(Make(piece).Draggable<BoxCollider2D>());
        foreach (var piece in new[] { "50C", "25C", "10C", "5C", "1C" })
            byField["Cent" + piece.TrimEnd('C')] = EngineHost.MakePrefab(Make(piece).Draggable<CircleCollider2D>());

        calc.PurchaseItem = items;
        var collision = bag.AddComponent<CollisionDetection>();
        // The bag's script receives the same item array as the till script.
        collision.PurchaseItem = items;
        // Registered so Fill gives any NextCustomer field the first customer.
        byField["NextCustomer"] = calc.NextCustomer[0];
        // Collision scripts are filled only now, after every name they may need has been
        // registered.
        Fill(collision);
        Fill(scanner.AddComponent<ScanningCollDetection>());
        foreach (var z in zones)
        {
            var zone = z.AddComponent<CustomerAmountCollision>();
            // Preset before Fill so Fill keeps it, pointing zones at the barcode return text.
            zone.ReturnTextObj = byField["ReturnBarCodeText"];
            Fill(zone);
        }
        Fill(wallet.AddComponent<ReturnAmountCollision>());
        Fill(store);
        Fill(target);
        // The till script is filled last among the scripts.
        Fill(calc);
        // Handlers that take the tapped button's transform, wired here since the buttons were
        // built without handlers.
        var closing = new Dictionary<string, Action<RectTransform>> { { "CloseButtonPause", target.CloseButton }, { "CloseButtonSetting", target.CloseButton },
            { "CloseButtonStore", target.CloseButtonStore }, { "CloseButtonSpecial", store.CloseButtonSpecial }, { "StoreButton", target.StoreButtonTarget },
            { "SoundBtn", target.SoundButton }, { "MusicBtn", target.musicButton } };
        // Each iteration's c is its own copy, so every button keeps its own handler; the transform
        // is looked up in the table at click time.
        foreach (var c in closing) byField[c.Key].GetComponent<Button>().onClick.AddListener(() => c.Value(byField[c.Key].transform));
    }
}
