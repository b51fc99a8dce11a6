/*
 * Runs the category and level selection menu: it loads or seeds saved progress, enables the
 * category and level buttons the save marks as open, and switches between a category panel and a
 * level panel with sliding popup animations. Progress lives in StaticVariables arrays that are
 * mirrored into PlayerPrefs. StaticVariables.CatergorySelect and LevelSelectBtnPress record which
 * category is open and whether the level panel is showing, so Start reopens the same panel when
 * the scene loads again. CategorySelection opens a category's levels, and BackButton and
 * LevelScreenBack return to the categories or leave for the Splash scene. GamePlayStart checks
 * star totals for gated levels before starting the fade, and LoadScene moves to the GamePlay
 * scene.
 */
using UnityEngine;
using System.Collections;

public class SelectionScript : MonoBehaviour
{

    /// <summary>
    /// Level buttons of category 1. Start and the show and hide loops index exactly entries 0 to 9,
    /// so the array needs at least 10. Each button's first children are turned on according to that
    /// level's saved count.
    /// </summary>
    public GameObject[]       LevelsC1;
    /// <summary>
    /// Categories 2 to 5 use the same layout as LevelsC1.
    /// </summary>
    public GameObject[]       LevelsC2;
    public GameObject[]       LevelsC3;
    public GameObject[]       LevelsC4;
    public GameObject[]       LevelsC5;

	
    /// <summary>
    /// Category buttons 2 to 5 keep their scene setup until Start finds their PlayerPrefs flag
    /// equal to 1. Category 1 has no field here and is not gated.
    /// </summary>
    public GameObject         Catergory2;
	public GameObject         Catergory3;
	public GameObject         Catergory4;
	public GameObject         Catergory5;

	/// <summary>
	/// Its EasyTween animation plays when the scene starts and again before a level starts.
	/// GamePlayStart activates it first.
	/// </summary>
	public GameObject         FAdeObj;

	/// <summary>
	/// TapSound, BackBtn and PopupSound each play only while the Sound preference is 0.
	/// </summary>
	public GameObject TapSound;
	public GameObject BackBtn;

	public GameObject PopupSound;

	/// <summary>
	/// Panel of category buttons that PopupAnimation slides in and PopupReverseAnimation slides
	/// out.
	/// </summary>
	public GameObject categoryObj;

	//Start Game ScreenRelated
	public GameObject LevelScreen;
	/// <summary>
	/// Particle effect moved under the chosen category button, with x from -400 to 400 in steps of
	/// 200, and played on selection.
	/// </summary>
	public GameObject Particles;
	/// <summary>
	/// Particle effect placed over the chosen level button by setParticlePosition.
	/// </summary>
	public GameObject LevelScreenPar;

	/// <summary>
	/// Runs when the scene loads. It syncs progress with PlayerPrefs, applies unlock and star state
	/// to the buttons, then shows whichever panel LevelSelectBtnPress says was open.
	/// </summary>
	void Start ()
    {
        FAdeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
       FlurryAnalyticsCheck.StartFlurry ("SelectionNew");

        // GetInt returns 0 for a missing key. On the first run the StaticVariables defaults are
        // written to PlayerPrefs, and on every later run the saved arrays replace the defaults.
        // Either way, StaticVariables and PlayerPrefs end up holding the same arrays.
        if (PlayerPrefs.GetInt("FirstTimeRun") == 0)
        {
            PlayerPrefs.SetInt("FirstTimeRun", 1);
            PlayerPrefsX.SetIntArray("Catergory1", StaticVariables.CategoryArray1);
            PlayerPrefsX.SetIntArray("Catergory2", StaticVariables.CategoryArray2);
            PlayerPrefsX.SetIntArray("Catergory3", StaticVariables.CategoryArray3);
            PlayerPrefsX.SetIntArray("Catergory4", StaticVariables.CategoryArray4);
            PlayerPrefsX.SetIntArray("Catergory5", StaticVariables.CategoryArray5);
	
            PlayerPrefsX.SetIntArray("Catergory1Unlock", StaticVariables.Category1Unlock);
            PlayerPrefsX.SetIntArray("Catergory2Unlock", StaticVariables.Category2Unlock);
            PlayerPrefsX.SetIntArray("Catergory3Unlock", StaticVariables.Category3Unlock);
            PlayerPrefsX.SetIntArray("Catergory4Unlock", StaticVariables.Category4Unlock);
            PlayerPrefsX.SetIntArray("Catergory5Unlock", StaticVariables.Category5Unlock);
        }
        else
        {
            StaticVariables.CategoryArray1 = PlayerPrefsX.GetIntArray("Catergory1");
            StaticVariables.CategoryArray2 = PlayerPrefsX.GetIntArray("Catergory2");
            StaticVariables.CategoryArray3= PlayerPrefsX.GetIntArray("Catergory3");
            StaticVariables.CategoryArray4 = PlayerPrefsX.GetIntArray("Catergory4");
            StaticVariables.CategoryArray5 = PlayerPrefsX.GetIntArray("Catergory5");

            StaticVariables.Category1Unlock = PlayerPrefsX.GetIntArray("Catergory1Unlock");
            StaticVariables.Category2Unlock = PlayerPrefsX.GetIntArray("Catergory2Unlock");
            StaticVariables.Category3Unlock = PlayerPrefsX.GetIntArray("Catergory3Unlock");
            StaticVariables.Category4Unlock = PlayerPrefsX.GetIntArray("Catergory4Unlock");
            StaticVariables.Category5Unlock = PlayerPrefsX.GetIntArray("Catergory5Unlock");
        }
		// Each category past the first becomes opaque white and clickable only when its saved flag
		// is exactly 1. Any other value leaves the button as set in the scene. The print calls
		// only log the flag.
		print ("Second"+PlayerPrefs.GetInt("SecondCategory"));
        if (PlayerPrefs.GetInt("SecondCategory") == 1)
        {
            Catergory2.GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 255, 255, 255);
            Catergory2.GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
		print ("Third"+PlayerPrefs.GetInt("ThirdCategory"));
        if (PlayerPrefs.GetInt("ThirdCategory") == 1)
        {

            Catergory3.GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 255, 255, 255);
            Catergory3.GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
		print ("Fourth"+PlayerPrefs.GetInt("FourthCategory"));
        if (PlayerPrefs.GetInt("FourthCategory") == 1)
        {
            Catergory4.GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 255, 255, 255);
            Catergory4.GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
		print ("Fifth"+PlayerPrefs.GetInt("FifthCategory"));
        if (PlayerPrefs.GetInt("FifthCategory") == 1)
        {
            Catergory5.GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 255, 255, 255);
            Catergory5.GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
		
        // An unlock entry i equal to 1 makes LevelsCn[i] opaque and clickable. Each Unlock array
        // must hold at least 10 entries or these loops throw an index exception.
        for (int i = 0; i < 10; i++)
        {
            if (StaticVariables.Category1Unlock[i] == 1)
            {
                LevelsC1[i].GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 255, 255, 255);
                LevelsC1[i].GetComponent<UnityEngine.UI.Button>().interactable = true;
            }
        }
        for (int i = 0; i < 10; i++)
        {
            if (StaticVariables.Category2Unlock[i] == 1)
            {
                LevelsC2[i].GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 255, 255, 255);
                LevelsC2[i].GetComponent<UnityEngine.UI.Button>().interactable = true;
            }
        }
        for (int i = 0; i < 10; i++)
        {
            if (StaticVariables.Category3Unlock[i] == 1)
            {
                LevelsC3[i].GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 255, 255, 255);
                LevelsC3[i].GetComponent<UnityEngine.UI.Button>().interactable = true;
            }
        }
        for (int i = 0; i < 10; i++)
        {
            if (StaticVariables.Category4Unlock[i] == 1)
            {
                LevelsC4[i].GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 255, 255, 255);
                LevelsC4[i].GetComponent<UnityEngine.UI.Button>().interactable = true;
            }
        }
        for (int i = 0; i < 10; i++)
        {
            if (StaticVariables.Category5Unlock[i] == 1)
            {
                LevelsC5[i].GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 255, 255, 255);
                LevelsC5[i].GetComponent<UnityEngine.UI.Button>().interactable = true;
            }
        }

        // For level j, the saved count CategoryArrayN[j] activates that many of the button's first
        // children in child order. For example, a count of 2 turns on children 0 and 1 and leaves
        // later children as they are. The button needs at least that many children.
        for (int j = 0; j < 10; j++)
        {
            for (int i = 0; i < StaticVariables.CategoryArray1[j]; i++)
            {
                LevelsC1[j].transform.GetChild(i).gameObject.SetActive(true);
            }
            for (int i = 0; i < StaticVariables.CategoryArray2[j]; i++)
            {
                LevelsC2[j].transform.GetChild(i).gameObject.SetActive(true);
            }
            for (int i = 0; i < StaticVariables.CategoryArray3[j]; i++)
            {
                LevelsC3[j].transform .GetChild(i).gameObject.SetActive(true);
            }
            for (int i = 0; i < StaticVariables.CategoryArray4[j]; i++)
            {
                LevelsC4[j].transform.GetChild(i).gameObject.SetActive(true);
            }
            for (int i = 0; i < StaticVariables.CategoryArray5[j]; i++)
            {
                LevelsC5[j].transform.GetChild(i).gameObject.SetActive(true);
            }
        }

		// LevelSelectBtnPress is static, so it keeps its value across scene loads. If it is set,
		// the level panel for CatergorySelect reopens; otherwise the category panel pops in.
		// Either panel starts moving after PopupAnimation's 0.4 s delay.
		if(StaticVariables.LevelSelectBtnPress)	
		{
			LevelScreen.SetActive (true);
			if(PlayerPrefs.GetInt("Sound") == 0)
			{
			PopupSound.GetComponent<AudioSource>().Play ();
			}
			StartCoroutine("PopupAnimation",LevelScreen);
			// Only values 1 to 5 activate buttons. Any other value shows the level panel with no
			// category's buttons switched on here.
			if (StaticVariables.CatergorySelect == 1)
			{
				for(int i=0;i<10;i++)
				{
				LevelsC1[i	].gameObject .SetActive (true);
				}
			}
			else if(StaticVariables.CatergorySelect == 2)
			{
				for(int i=0;i<10;i++)
				{
					LevelsC2[i	].gameObject .SetActive (true);
				}
			}
			else if(StaticVariables.CatergorySelect == 3)
			{
				for(int i=0;i<10;i++)
				{
					LevelsC3[i	].gameObject .SetActive (true);
				}
			}
			else if(StaticVariables.CatergorySelect == 4)
			{
				for(int i=0;i<10;i++)
				{
					LevelsC4[i	].gameObject .SetActive (true);
				}
			}
			else if(StaticVariables.CatergorySelect == 5)
			{
				for(int i=0;i<10;i++)
				{
					LevelsC5[i	].gameObject .SetActive (true);
				}
			}
		}
		else
		{
			if(PlayerPrefs.GetInt("Sound") == 0)
			{
			PopupSound.GetComponent<AudioSource>().Play ();
			}
      		StartCoroutine("PopupAnimation", categoryObj);
		}

		}
		
		/// <summary>
		/// Waits one second, then logs the Selection screen through GssAdSdk.MelrovikAds.
		/// </summary>
		IEnumerator FlurryAnalytics()
		{
			yield return new WaitForSeconds(1f);
		print ("FlurryAnalytics check");
		GssAdSdk.MelrovikAds.logScreen ("Selection");
		}
		
    /// <summary>
    /// Slides a panel off screen. After 0.8 s it nudges to y=20 over 0.1 s, then drops to y=-800
    /// over 0.4 s, finishing about 1.32 s after the start. Each leg adds a fresh TweenPosition and
    /// destroys it afterwards, so the next leg's from value is the panel's current position.
    /// </summary>
    IEnumerator PopupReverseAnimation(GameObject image)
    {

		
        yield return new WaitForSeconds(0.8f);
        image.AddComponent<TweenPosition>();


        image.GetComponent<TweenPosition>().from = image.transform.localPosition;
        image.GetComponent<TweenPosition>().to = new Vector3(0f, 20f, 0f);
        image.GetComponent<TweenPosition>().duration = 0.1f;
        image.GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(0.1f);
        // Destroy only takes effect at the end of the frame. The 0.02 s wait lets that happen, so
        // the following GetComponent calls find the new tween instead of this one.
        Destroy(image.GetComponent<TweenPosition>());
        yield return new WaitForSeconds(0.02f);

        image.AddComponent<TweenPosition>();
        image.GetComponent<TweenPosition>().from = image.transform.localPosition;
        image.GetComponent<TweenPosition>().to = new Vector3(0f, -800f, 0f);
        image.GetComponent<TweenPosition>().duration = 0.4f;
        image.GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(0.4f);
        Destroy(image.GetComponent<TweenPosition>());

    }
    /// <summary>
    /// Slides a panel into place with a small overshoot. After 0.4 s it moves to y=20 over 0.3 s,
    /// then settles at the local origin over 0.1 s, ending about 0.82 s after the start. The
    /// targets are absolute local positions, so the panel ends at (0,0,0) wherever it began.
    /// </summary>
    IEnumerator PopupAnimation(GameObject image)
    {
        yield return new WaitForSeconds(0.4f);
        image.AddComponent<TweenPosition>();


        image.GetComponent<TweenPosition>().from = image.transform.localPosition;
        image.GetComponent<TweenPosition>().to = new Vector3(0f, 20f, 0f);
        image.GetComponent<TweenPosition>().duration = 0.3f;
        image.GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        Destroy(image.GetComponent<TweenPosition>());
        yield return new WaitForSeconds(0.02f);

        image.AddComponent<TweenPosition>();
        image.GetComponent<TweenPosition>().from = image.transform.localPosition;
        image.GetComponent<TweenPosition>().to = new Vector3(0f, 0f, 0f);
        image.GetComponent<TweenPosition>().duration = 0.1f;
        image.GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(0.1f);
        Destroy(image.GetComponent<TweenPosition>());

    }
    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Button handler that opens the level panel for categories 1 to 5. It records the choice in
    /// StaticVariables first, so Start, the back handlers and the star check all read the same
    /// category.
    /// </summary>
    public void CategorySelection(int Category)
    {
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
		TapSound.GetComponent<AudioSource>().Play ();
		}
        StaticVariables.CatergorySelect = Category;
		StaticVariables.LevelSelectBtnPress = true;

		if(Category == 1)
		{
		Particles.GetComponent<RectTransform>().anchoredPosition = new Vector2(-400f,0f);
		// A first visit is detected by the CategoryNRandom key still being 0. Random.Range with
		// int bounds excludes the upper bound, so the stored value is 3 to 8 and never 0 again.
		// That makes the 50-coin grant happen once per category, and Bags, Robot and Candy are set
		// rather than added. Example: a first tap on category 1 with 120 coins leaves TotalCoins
		// at 170, and a second tap changes nothing.
		if(PlayerPrefs.GetInt("Category1Random") == 0)
		{
			int specialOfferLevel = Random.Range(3, 9);
			print("Special1"+specialOfferLevel);
			PlayerPrefs.SetInt("Category1Random" ,specialOfferLevel);
			PlayerPrefs.SetInt("TotalCoins" ,PlayerPrefs.GetInt("TotalCoins") + 50);
			PlayerPrefs.SetInt("Bags1" ,5);
			PlayerPrefs.SetInt("Robot1" ,1);
			PlayerPrefs.SetInt("Candy1" ,1);
			
		}
		}
		else if(Category == 2)
		{		Particles.GetComponent<RectTransform>().anchoredPosition = new Vector2(-200f,0f);
			// Same one-time grant as category 1, using the keys that end in 2.
			if(PlayerPrefs.GetInt("Category2Random") == 0)
			{
				int specialOfferLevel = Random.Range(3, 9);
				print("Special2"+specialOfferLevel);
				PlayerPrefs.SetInt("Category2Random" ,specialOfferLevel);
				PlayerPrefs.SetInt("TotalCoins" ,PlayerPrefs.GetInt("TotalCoins") + 50);
				PlayerPrefs.SetInt("Bags2" ,5);
				PlayerPrefs.SetInt("Robot2" ,1);
				PlayerPrefs.SetInt("Candy2" ,1);

			}
		}
		else if(Category == 3)
		{		Particles.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,0f);
			if(PlayerPrefs.GetInt("Category3Random") == 0)
			{
				int specialOfferLevel = Random.Range(3, 9);
				print("Special3"+specialOfferLevel);
				PlayerPrefs.SetInt("Category3Random" ,specialOfferLevel);
				PlayerPrefs.SetInt("TotalCoins" ,PlayerPrefs.GetInt("TotalCoins") + 50);
				PlayerPrefs.SetInt("Bags3" ,5);
				PlayerPrefs.SetInt("Robot3" ,1);
				PlayerPrefs.SetInt("Candy3" ,1);

			}
		}
		else if(Category == 4)
		{		Particles.GetComponent<RectTransform>().anchoredPosition = new Vector2(200f,0f);
			if(PlayerPrefs.GetInt("Category4Random") == 0)
			{
				int specialOfferLevel = Random.Range(3, 9);
				print("Special4"+specialOfferLevel);
				PlayerPrefs.SetInt("Category4Random" ,specialOfferLevel);
				PlayerPrefs.SetInt("TotalCoins" ,PlayerPrefs.GetInt("TotalCoins") + 50);
				PlayerPrefs.SetInt("Bags4" ,5);
				PlayerPrefs.SetInt("Robot4" ,1);
				PlayerPrefs.SetInt("Candy4" ,1);

			}
		}
		else if(Category == 5)
		{		Particles.GetComponent<RectTransform>().anchoredPosition = new Vector2(400f,0f);
			if(PlayerPrefs.GetInt("Category5Random") == 0)
			{
				int specialOfferLevel = Random.Range(3, 9);
				print("Special5"+specialOfferLevel);
				PlayerPrefs.SetInt("Category5Random" ,specialOfferLevel);
				PlayerPrefs.SetInt("TotalCoins" ,PlayerPrefs.GetInt("TotalCoins") + 50);
				PlayerPrefs.SetInt("Bags5" ,5);
				PlayerPrefs.SetInt("Robot5" ,1);
				PlayerPrefs.SetInt("Candy5" ,1);

			}
		}
		// This also plays for a category outside 1 to 5, in which case Particles keeps its
		// previous position.
		Particles.GetComponent<ParticleSystem>().Play();

		// The category panel slides out from 0.8 s to about 1.32 s. BackAnim starts PopupAnimation
		// on the level panel at 1 s, so that panel moves from 1.4 s, and the two slides do not
		// overlap.
		LevelScreen.SetActive (true);
		StartCoroutine("PopupReverseAnimation",categoryObj);
		StartCoroutine("BackAnim",LevelScreen);
		// The chosen category's buttons are activated at once, before the level panel's slide
		// begins.
		if (StaticVariables.CatergorySelect == 1)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC1[i	].gameObject .SetActive (true);
			}
		}
		else if(StaticVariables.CatergorySelect == 2)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC2[i	].gameObject .SetActive (true);
			}
		}
		else if(StaticVariables.CatergorySelect == 3)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC3[i	].gameObject .SetActive (true);
			}
		}
		else if(StaticVariables.CatergorySelect == 4)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC4[i	].gameObject .SetActive (true);
			}
		}
		else if(StaticVariables.CatergorySelect == 5)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC5[i	].gameObject .SetActive (true);
			}
		}



    }

	/// <summary>
	/// Plays the popup sound at once, then after one second starts PopupAnimation on the
	/// LevelScreen field. The image argument is not read.
	/// </summary>
	IEnumerator BackAnim(GameObject image)
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
		PopupSound.GetComponent<AudioSource>().Play ();
		}
		yield return new WaitForSeconds(1f);
	StartCoroutine("PopupAnimation",LevelScreen);
	}
	/// <summary>
	/// Counterpart of BackAnim for the category panel. After one second it starts PopupAnimation on
	/// categoryObj, so the panel begins moving 1.4 s after the call.
	/// </summary>
	IEnumerator BackAnim2(GameObject image)
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
		PopupSound.GetComponent<AudioSource>().Play ();
		}
		yield return new WaitForSeconds(1f);
		StartCoroutine("PopupAnimation",categoryObj);
	}
	/// <summary>
	/// This closes the level screen at once, with no slide. It hides the selected group's level
	/// buttons and slides the group list back in.
	/// </summary>
	public void LevelScreenBack()
	{
		// Only the buttons of the category held in CatergorySelect are hidden, so it must still
		// hold the category that was opened.
		if (StaticVariables.CatergorySelect == 1)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC1[i	].gameObject .SetActive (false);
			}
		}
		else if(StaticVariables.CatergorySelect == 2)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC2[i	].gameObject .SetActive (false);
			}
		}
		else if(StaticVariables.CatergorySelect == 3)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC3[i	].gameObject .SetActive (false);
			}
		}
		else if(StaticVariables.CatergorySelect == 4)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC4[i	].gameObject .SetActive (false);
			}

		}
		else if(StaticVariables.CatergorySelect == 5)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC5[i	].gameObject .SetActive (false);
			}
		}
		LevelScreen.SetActive (false);
		categoryObj.SetActive(true);
		StartCoroutine("PopupAnimation", categoryObj);
		// With the flag cleared, the next BackButton press leaves for Splash, and a reload of this
		// scene opens on the category panel.
		StaticVariables.LevelSelectBtnPress = false;
	}
   
    /// <summary>
    /// Back button handler whose outcome depends on LevelSelectBtnPress. With the level panel open
    /// it returns to the categories. Otherwise it ends the analytics session and loads the Splash
    /// scene.
    /// </summary>
    public void BackButton()
    {
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
        	BackBtn.GetComponent<AudioSource>().Play ();
		}
		if(StaticVariables.LevelSelectBtnPress)
		{
			// The flag is cleared before the coroutines start, so a second press during the 1.6 s
			// transition takes the Splash path.
			StaticVariables.LevelSelectBtnPress = false;
			// Sequence: LevelScreen slides out from 0.8 s to about 1.32 s, categoryObj pops in
			// from 1.4 s, and the chosen category's buttons are hidden at 1.6 s, once the level
			// panel is off screen.
			StartCoroutine("PopupReverseAnimation", LevelScreen);
			StartCoroutine("OpenCatergoryInActive",categoryObj);
			StartCoroutine("BackAnim2",categoryObj);
			if(PlayerPrefs.GetInt("Sound") == 0)
			{
			PopupSound.GetComponent<AudioSource>().Play ();
			}
		}else
		{
		FlurryAnalyticsCheck.EndSessionFlurry();
		Application.LoadLevel("Splash");
		}

    }
	/// <summary>
	/// Waits 1.6 s, past the end of PopupReverseAnimation on LevelScreen, then hides the level
	/// buttons of the category CatergorySelect holds at that moment. If a different category is
	/// chosen during the wait, that category's buttons are the ones hidden.
	/// </summary>
	IEnumerator OpenCatergoryInActive()
	{

		yield return new WaitForSeconds(1.6f);

		if (StaticVariables.CatergorySelect == 1)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC1[i	].gameObject .SetActive (false);
			}
		}
		else if(StaticVariables.CatergorySelect == 2)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC2[i	].gameObject .SetActive (false);
			}
		}
		else if(StaticVariables.CatergorySelect == 3)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC3[i	].gameObject .SetActive (false);
			}
		}
		else if(StaticVariables.CatergorySelect == 4)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC4[i	].gameObject .SetActive (false);
			}
		}
		else if(StaticVariables.CatergorySelect == 5)
		{
			for(int i=0;i<10;i++)
			{
				LevelsC5[i	].gameObject .SetActive (false);
			}
		}
	}
	/// <summary>
	/// Popup that checkStarsFunction opens when a gated level lacks stars. StarsText shows how many
	/// more stars are needed.
	/// </summary>
	public GameObject NotEnoughtStarsPopup;
	public GameObject StarsText;

	/// <summary>
	/// Dismisses the not-enough-stars popup. CurrentLevel still holds the refused level.
	/// </summary>
	public void CloseButton()
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
		TapSound.GetComponent<AudioSource>().Play ();
		}

		NotEnoughtStarsPopup.SetActive(false);
	}

	/// <summary>
	/// Level button handler. Level is 1-based, as setParticlePosition expects. Levels 3, 5 and 8
	/// need at least 4, 9 and 15 stars counted by checkStarsFunction. All other levels start at
	/// once with the particle burst and the fade.
	/// </summary>
	public void GamePlayStart(int Level)
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
		TapSound.GetComponent<AudioSource>().Play ();
		}
		// CurrentLevel is stored before the check, so it holds the tapped level even when the
		// popup refuses it.
		StaticVariables.CurrentLevel = Level;
		if(StaticVariables.CurrentLevel == 3)
		{

			checkStarsFunction (4);
		}
		else if(StaticVariables.CurrentLevel == 5)
		{
			checkStarsFunction (9);
		}
		else if(StaticVariables.CurrentLevel == 8)
		{
			checkStarsFunction (15);
		}
		else
		{
		setParticlePosition ();
		FAdeObj.SetActive(true);
		FAdeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
		}
	}

	/// <summary>
	/// Places LevelScreenPar over a 5-by-2 grid of level buttons. Levels 1 to 5 sit at y=100 and
	/// levels 6 to 10 at y=-80, with x stepping -300, -150, 0, 150, 300 across each row. For
	/// example, level 7 is second in the lower row, giving (-150, -80). Any other level leaves the
	/// position unchanged but still plays the effect.
	/// </summary>
	void setParticlePosition()
	{
		if(StaticVariables.CurrentLevel == 1)
		{
			LevelScreenPar.GetComponent<RectTransform>().anchoredPosition = new Vector2(-300f,100f);
		}
		else if(StaticVariables.CurrentLevel == 2)
		{
			LevelScreenPar.GetComponent<RectTransform>().anchoredPosition = new Vector2(-150f,100f);
		}
		else if(StaticVariables.CurrentLevel == 3)
		{
			LevelScreenPar.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,100f);
		}
		else if(StaticVariables.CurrentLevel == 4)
		{
			LevelScreenPar.GetComponent<RectTransform>().anchoredPosition = new Vector2(150f,100f);
		}
		else if(StaticVariables.CurrentLevel == 5)
		{
			LevelScreenPar.GetComponent<RectTransform>().anchoredPosition = new Vector2(300f,100f);
		}
		else if(StaticVariables.CurrentLevel == 6)
		{
			LevelScreenPar.GetComponent<RectTransform>().anchoredPosition = new Vector2(-300f,-80f);
		}
		else if(StaticVariables.CurrentLevel == 7)
		{
			LevelScreenPar.GetComponent<RectTransform>().anchoredPosition = new Vector2(-150f,-80f);
		}
		else if(StaticVariables.CurrentLevel == 8)
		{
			LevelScreenPar.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,-80f);
		}
		else if(StaticVariables.CurrentLevel == 9)
		{
			LevelScreenPar.GetComponent<RectTransform>().anchoredPosition = new Vector2(150f,-80f);
		}
		else if(StaticVariables.CurrentLevel == 10)
		{
			LevelScreenPar.GetComponent<RectTransform>().anchoredPosition = new Vector2(300f,-80f);
		}
		LevelScreenPar.GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Sums the saved star counts at indexes 0 to CurrentLevel-1 of the selected category's array
	/// and compares the total to StarsValue. Example: level 5 in category 2 with counts 3, 2, 1, 0,
	/// 0 totals 6, below 9, so the popup opens showing 3. With 9 or more, the level starts just as
	/// an ungated one does. A CatergorySelect outside 1 to 5 does nothing.
	/// </summary>
	void checkStarsFunction(int StarsValue)
	{
		if(StaticVariables.CatergorySelect == 1)
		{
			
			int totalStars = 0;
			// The loop reads CurrentLevel entries, so the array must hold at least that many.
			for(int i =0; i < StaticVariables.CurrentLevel;i++)
			{
				totalStars += StaticVariables.CategoryArray1[i];
			}
			
			if(totalStars < StarsValue)
			{
				NotEnoughtStarsPopup.SetActive(true);
				StarsText.GetComponent<UnityEngine.UI.Text>().text = (StarsValue - totalStars).ToString();
			}
			else
			{
				setParticlePosition();
				FAdeObj.SetActive(true);
				FAdeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
			}
			
		}
		else if(StaticVariables.CatergorySelect == 2)
		{
			
			int totalStars = 0;
			for(int i =0; i < StaticVariables.CurrentLevel;i++)
			{
				totalStars += StaticVariables.CategoryArray2[i];
			}
			
			if(totalStars < StarsValue)
			{
				NotEnoughtStarsPopup.SetActive(true);
				StarsText.GetComponent<UnityEngine.UI.Text>().text = (StarsValue - totalStars).ToString();
			}
			else
			{
				setParticlePosition();
				FAdeObj.SetActive(true);
				FAdeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
			}
			
		}
		else if(StaticVariables.CatergorySelect == 3)
		{
			
			int totalStars = 0;
			for(int i =0; i < StaticVariables.CurrentLevel;i++)
			{
				totalStars += StaticVariables.CategoryArray3[i];
			}
			
			if(totalStars < StarsValue)
			{
				NotEnoughtStarsPopup.SetActive(true);
				StarsText.GetComponent<UnityEngine.UI.Text>().text = (StarsValue - totalStars).ToString();
			}
			else
			{
				setParticlePosition();
				FAdeObj.SetActive(true);
				FAdeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
			}
			
		}
		else if(StaticVariables.CatergorySelect == 4)
		{
			
			int totalStars = 0;
			for(int i =0; i < StaticVariables.CurrentLevel;i++)
			{
				totalStars += StaticVariables.CategoryArray4[i];
			}
			
			if(totalStars < StarsValue)
			{
				NotEnoughtStarsPopup.SetActive(true);
				StarsText.GetComponent<UnityEngine.UI.Text>().text = (StarsValue - totalStars).ToString();
			}
			else
			{
				setParticlePosition();
				FAdeObj.SetActive(true);
				FAdeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
			}
			
		}
		else if(StaticVariables.CatergorySelect == 5)
		{
			
			int totalStars = 0;
			for(int i =0; i < StaticVariables.CurrentLevel;i++)
			{
				totalStars += StaticVariables.CategoryArray5[i];
			}
			
			if(totalStars < StarsValue)
			{
				NotEnoughtStarsPopup.SetActive(true);
				StarsText.GetComponent<UnityEngine.UI.Text>().text = (StarsValue - totalStars).ToString();
			}
			else
			{
				setParticlePosition();
				FAdeObj.SetActive(true);
				FAdeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
			}
			
		}
	}

	/// <summary>
	/// Ends the analytics session before switching to the GamePlay scene, matching BackButton's
	/// exit path.
	/// </summary>
	public void LoadScene()
	{
		FlurryAnalyticsCheck.EndSessionFlurry();
		Application.LoadLevel("GamePlay");
	}
}
