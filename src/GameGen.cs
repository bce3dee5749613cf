/*
 * Runs one timed round of a word-building game. The player taps one onset tile and one rime tile
 * from two grids, and WordMade joins their texts, looks the result up in WordList.fullWordList,
 * and then either adds the two tiles' point values or takes two points away. Tile state lives in
 * scene objects found by name (onset_N, onset_N_text, onset_N_value and the rime equivalents),
 * while fields such as onsetPickedObj, onsetHeld and onsetPressed carry the current pick between
 * the button handlers. A correct word starts a GameAnimations rotation of each unheld tile, and
 * Update swaps in fresh text from ReplaceOnset and ReplaceRime once that rotation reports it is
 * halfway. CountDown reschedules itself every second to run the clock and, after a quiet spell,
 * calls FindMatch to flag a valid pair as a hint, which Update shows through the rainbow overlays;
 * theme, sound, volume and free mode come from PlayerPrefs, and GameOver writes the results back
 * there before changing scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using TMPro;
using pingak9;

public class GameGen : MonoBehaviour
{
    // variables
    private int wordsMadeNum = 0;

    /// <summary>
    /// Hint overlays. Start deactivates them, makes them fully transparent and sizes them to the
    /// first tiles; Update resizes them every frame and fades their alpha in while hintShown is
    /// true and out otherwise.
    /// </summary>
    public GameObject rainbowOnset;
    public GameObject rainbowRime;
    /// <summary>
    /// Update copies the size and x position of a reference onset tile to box1 and of a reference
    /// rime tile to box2, taking the y position from the matching top box.
    /// </summary>
    public GameObject box1;
    public GameObject box2;
    /// <summary>
    /// RotateOnset and RotateRime hand it the tile to turn; Update polls and clears its
    /// arrivedHalfway flag to know when to swap in the new tile text.
    /// </summary>
    public GameAnimations gameAnimations;

    public GameObject onsetShell;
    public GameObject rimeShell;

    public TextMeshProUGUI gameNumberText;

    /// <summary>
    /// ResetValues puts these back to 0 and 2 at the start of each round.
    /// </summary>
    public int min_difficulty_onset = 0;
    public int max_difficulty_onset = 2;
    public int min_difficulty_rime = 0;
    public int max_difficulty_rime = 2;
    /// <summary>
    /// Count the plain (one-point) replacements since the last two-point tile, shared by all tiles
    /// on that side. ReplaceOnset and ReplaceRime compare them with 3 at level 2 and with 1 from
    /// level 3 on to decide when the next tile comes from the harder list. ResetValues does not
    /// touch them, so a count reached at level 2 carries into level 3.
    /// </summary>
    public int onsetLevelNum = 0;
    public int rimeLevelNum = 0;
    /// <summary>
    /// Latched true once the speed/spell bonus has been paid, so WordMade grants the 24 extra
    /// points at most once per round.
    /// </summary>
    public bool speedSpellMade = false;

    /// <summary>
    /// Bounds the no-tile-held search in FindMatch to 12 diagonal onset/rime pairs.
    /// </summary>
    private int numOnsets = 12;
    private int numRimes = 12;

    /// <summary>
    /// Update sets constraintCount on both grids to 2 while the screen is taller than it is wide
    /// and to 3 otherwise, every frame.
    /// </summary>
    public FlexibleGridLayoutGroup onsetGrid;
    public FlexibleGridLayoutGroup rimeGrid;
    /// <summary>
    /// Shows "word +points" after a correct word or "-2" after a failed one; each showing is
    /// followed by a one-second Invoke of HideWordMadeFooter.
    /// </summary>
    public GameObject wordMadeFooterObj;

    private int numGames = 100;

    // Sound Settings
    public AudioClip wordMadeClassic;
    /// <summary>
    /// Each of these sound groups has one clip per style, indexed 0 to 5 as Classic, Bamboo,
    /// Future, Kids, Night and Techno by both the "cur_theme" and "cur_sound" selection chains in
    /// WordMade.
    /// </summary>
    public AudioClip wordMadeBamboo;
    public AudioClip wordMadeFuture;
    public AudioClip wordMadeKids;
    public AudioClip wordMadeNight;
    public AudioClip wordMadeTechno;
    public AudioClip wordNotMadeClassic;
    public AudioClip wordNotMadeBamboo;
    public AudioClip wordNotMadeFuture;
    public AudioClip wordNotMadeKids;
    public AudioClip wordNotMadeNight;
    public AudioClip wordNotMadeTechno;
    public AudioClip levelUpClassic;
    public AudioClip levelUpBamboo;
    public AudioClip levelUpFuture;
    public AudioClip levelUpKids;
    public AudioClip levelUpNight;
    public AudioClip levelUpTechno;

    /// <summary>
    /// gameSound plays the word-made and word-failed clips, levelSound the level-up clip, which is
    /// also reused for the speed/spell bonus; both play only while volume_on is true.
    /// </summary>
    public AudioSource gameSound;
    public AudioSource levelSound;
    /// <summary>
    /// Mirrors the PlayerPrefs key "volume_on"; CheckVolume sets it at start and ToggleVolume flips
    /// it together with the stored key.
    /// </summary>
    public bool volume_on;

    /// <summary>
    /// Supplies fullWordList for every word check and the source arrays for new tile texts. Its
    /// rimePickedList grows by one entry on every rime replacement and is shared with whatever else
    /// holds this WordList.
    /// </summary>
    public WordList wordList;

    // picking
	private List<string> pickedOnsets = new List<string>();
	private List<string> pickedRimes = new List<string>();
	private List<int> pickedOnsetGroups = new List<int>();
	private List<int> pickedRimeGroups = new List<int>();
    private string gameNum = "{(";
    private string tempOnset = "";
    private string tempRime = "";
    private string tempWord = "";
    private int timeLeftToStart = 3;

    // number selected
    public OnsetObject tempPickedOnset;
    /// <summary>
    /// Filled by InitObjects with the active objects tagged "onset" and "rime". Color resets and
    /// hint-flag clears loop over these arrays, whereas single tiles are reached by their numbered
    /// names.
    /// </summary>
    public GameObject[] onsetsList;
    public GameObject[] rimesList;
    private int tempOnsetVal;
    private int tempRimeVal;
    /// <summary>
    /// Sum of the two tile values of the last correct word, shown on the footer as "+N".
    /// </summary>
    private int tempScoreVal;
    /// <summary>
    /// Running score. Each failed word subtracts 2 with no lower bound, so it can go below zero;
    /// the speed/spell bonus adds 24 on top of the tile values.
    /// </summary>
    public int score = 0;
    /// <summary>
    /// Level index: 0 at the start of a round and raised one step per correct word at 50, 100, 150
    /// and 200 points, up to 4. ReplaceOnset and ReplaceRime treat every value from 2 upward alike.
    /// </summary>
    public int curLevel = 0;

    public int[] pickedLevel;



    public AudioSource dingGoodSound;
    public AudioSource dingBadSound;
    public AudioSource levelUpSound;

    /// <summary>
    /// Top boxes mirror the picked tile's text and value. InitObjects looks them up by the names
    /// "onset_top" and "rime_top", replacing any reference set in the inspector, then hides them.
    /// </summary>
    public GameObject onsetTopObj;
    public GameObject rimeTopObj;
    /// <summary>
    /// InitObjects also fills the score and time objects by name ("score_text", "time_text"); the
    /// level text is not looked up here.
    /// </summary>
    public GameObject scoreTextObj;
    public GameObject timeTextObj;
    public GameObject levelTextObj;
    private Image onsetTopImage;
    private Image rimeTopImage;
    private TextMeshProUGUI scoreText;
    private TextMeshProUGUI timeText;
    private TextMeshProUGUI levelText;

    // free mode caps the score
    public bool freeMode = false;
    /// <summary>
    /// Set by the first GameOver call so that later calls return early.
    /// </summary>
    public bool gameOverLoaded = false;
    private int numWordsMade = 0;

    // picked object vars
    public bool onsetPressed;
    /// <summary>
    /// "Pressed" means a tile on that side is chosen for the current attempt; "held" means the same
    /// tile was tapped twice and stays selected across words. WordMade runs as soon as the second
    /// side becomes pressed, and a held side keeps its pressed flag after the word, so the next tap
    /// on the other side checks a new word at once.
    /// </summary>
    public bool rimePressed;
    private bool hasStarted = false;
    public bool onsetHeld;
    public bool rimeHeld;
    /// <summary>
    /// Last tapped tile on each side. The next tap compares against it to detect a second tap on
    /// the same tile, the replace step reads it to know which tile to rewrite, and Update clears it
    /// after the rotation reaches halfway.
    /// </summary>
    public GameObject onsetPickedObj;
    public GameObject rimePickedObj;
    /// <summary>
    /// The tile currently held on each side; FindMatch marks it as a hint when it finds a partner
    /// for it.
    /// </summary>
    public GameObject onsetHeldObj;
    public GameObject rimeHeldObj;
    public bool onsetFading;
    public bool rimeFading;
    public float onsetFade = 1;
    public float rimeFade = 1;
    private bool firstWord;
    private bool secondWord;
    private int firstWordVal;
    private int secondWordVal;
    private int wordTotal;
    public bool wordMade;
    public bool wordMadeShow;
    public Text wordMadeFooter;

    private string firstWordStr = "";
    private string secondWordStr = "";
    public float footerTime = 2f;
    public float wordMadeAlpha = 0.0f;
    public bool showFooter = false;
    public bool footerShown = false;
    public bool hideFooter = false;
    public int introCountDown = 3;

    /// <summary>
    /// Every recorded word followed by ", ", e.g. "cat, dog, ". GameOver stores it under
    /// "words_made", and the speed/spell bonus searches it as plain text.
    /// </summary>
    public string wordsMade = "";
    /// <summary>
    /// Seconds left in the round. It starts at 60, each level-up adds 30, and CountDown ends the
    /// round when it reaches exactly 0.
    /// </summary>
    public int timeLeft = 60;

    /// <summary>
    /// Read from "cur_theme" in InitObjects. Values 0 to 5 choose sprite and clip sets; any other
    /// value leaves the inspector sprites and the current clips as they are.
    /// </summary>
    public int curTheme;
    /// <summary>
    /// One sprite per theme for the header, the onset and rime tiles, the footer and the logo, in
    /// the same 0 to 5 order as curTheme.
    /// </summary>
    public Sprite topClassicImg, topBambooImg, topFutureImg, topKidsImg, topNightImg, topTechnoImg;
    public Sprite onsetClassicImg, onsetBambooImg, onsetFutureImg, onsetKidsImg, onsetNightImg, onsetTechnoImg;
    public Sprite rimeClassicImg, rimeBambooImg, rimeFutureImg, rimeKidsImg, rimeNightImg, rimeTechnoImg;
    public Sprite footerClassicImg, footerBambooImg, footerFutureImg, footerKidsImg, footerNightImg, footerTechnoImg;
    public Sprite logoClassicImg, logoBambooImg, logoFutureImg, logoKidsImg, logoNightImg, logoTechnoImg;
    public Image headerImage;
    public Image footerImage;
    public Image topOnsetImg, topRimeImg, topLogoImg;

    /// <summary>
    /// Parsed from the tile's value text on every pick. WordMade does not use it; it scores from
    /// topOnsetValText and topRimeValText instead.
    /// </summary>
    public int curOnsetVal;
    public int curRimeVal;
    public GameObject curOnsetValObj;
    public GameObject curRimeValObj;
    public string curOnsetText;
    public string curRimeText;
    /// <summary>
    /// Text object of the last picked tile. FindMatch reads the onset one as the held onset's text,
    /// and the rime one as the held rime's text.
    /// </summary>
    public GameObject curOnsetTextObj;
    public GameObject curRimeTextObj;
    /// <summary>
    /// Copies of the picked tiles' value and text. WordMade builds the word and its score from
    /// these top texts, not from the tiles themselves.
    /// </summary>
    public Text topOnsetValText;
    public Text topRimeValText;
    public Text topOnsetText;
    public Text topRimeText;

    public Sprite VolumeOffImg;
    public Sprite VolumeOnImg;
    public Image volumeImage;
    /// <summary>
    /// Search cursors that walk the tile numbers 1 to 12 and persist between FindMatch calls, so
    /// each search resumes where the last one stopped. With curOnsetNum starting at 1 and
    /// curRimeNum at 0, the first diagonal pair tried is onset_2 with rime_1.
    /// </summary>
    public int curOnsetNum = 1;

    /// <summary>
    /// hintCountdown counts the ticks until the next search, hintShownTimer counts the ticks a
    /// found hint stays up, and hintShown tells CountDown, Update and WordMade whether a hint is
    /// active.
    /// </summary>
    public int hintCountdown = 5;
    public int hintShownTimer = 3;
    public bool hintShown;


    public string tmpOnsetStr;
    public string tmpRimeStr;
    public string curWord;
    /// <summary>
    /// 0 while FindMatch is still searching and 1 once a pair is found. Any of the three loops
    /// stops as soon as it becomes 1, and CountDown resets it to 0 before each search.
    /// </summary>
    public int hasWordCheck;
    public int curRimeNum;

    /// <summary>
    /// Fade state for the rainbow overlays. Update sets the two flags from hintShown every frame
    /// and steps rainbowAlpha by 0.05 per frame toward 0.8 or 0.
    /// </summary>
    public bool rainbowFadeIn;
    public bool rainbowFadeOut;
    public float rainbowAlpha;
    /// <summary>
    /// Loop bounds for the three FindMatch searches, zeroed by CountDown before each search.
    /// </summary>
    public int onsetTries;
    public int rimeTries;
    public int pairTries;

    /// <summary>
    /// Effect object shown for 2.4 seconds on a level-up or on the speed/spell bonus.
    /// </summary>
    [SerializeField] private GameObject vfxWordMade;


    /// <summary>
    /// Once-per-second tick, first scheduled by Start and then rescheduled by itself until time
    /// runs out. Each call advances the hint cycle, lowers timeLeft by one and either ends the
    /// round or updates the clock text.
    /// </summary>
    public void CountDown()
    {
        // stuck word
        if(!hintShown)
        {
            // While no hint is up, the shown-timer is kept at 3 so the next hint starts from a
            // full count.
            hintShownTimer = 3;
            // Starting from 5, the value goes 4, 3, 2, 1, 0, so the search runs on the fifth tick.
            // After a hint expires Update sets it to 3, so the following search comes three ticks
            // later.
            hintCountdown--;
            if(hintCountdown <= 0)
            {
                // Refilled before searching, so a failed search waits another five ticks before
                // trying again.
                hintCountdown = 5;


                // Clears the found flag and all three try counters so the new search can run its
                // full length.
                hasWordCheck = 0;

                onsetTries = 0;
                rimeTries = 0;
                pairTries = 0;
                // FindMatch is reached here only while hintShown is false, which its reset steps
                // rely on.
                FindMatch();
            }
        }

        // On the tick that finds a hint, this already lowers the timer from 3 to 2. It reaches 0
        // two ticks later, when Update clears the hint, so a hint stays up for about two seconds.
        if(hintShown && hintShownTimer != 0)
        {
            hintShownTimer--;
        }

        // One second per call, because each call schedules the next one a second later.
        timeLeft -= 1;

        // timeLeft only ever falls by 1 here or rises by 30 on a level-up, so it passes through 0
        // exactly. Ending the round stops the rescheduling chain.
        if(timeLeft == 0)
        {
            GameOver();
        }
        else
        {
            // Pads single digits with a zero, e.g. 7 shows as "07". The level-up code in WordMade
            // writes the raw number instead.
            if (timeLeft < 10)
            {
                timeTextObj.GetComponent<TextMeshProUGUI>().text = "0" + timeLeft.ToString();
            }
            else
            {
                timeTextObj.GetComponent<TextMeshProUGUI>().text = timeLeft.ToString();
            }
            // Rescheduled by method name, so renaming CountDown would silently break the clock.
            Invoke("CountDown", 1f);
        }
    }


    /// <summary>
    /// Invoked by name from showVFX to hide the effect again.
    /// </summary>
    public void finishVFX()
    {
        vfxWordMade.SetActive(false);
    }

    /// <summary>
    /// Each call schedules its own hide 2.4 seconds later. Two calls in a row, as at the fourth
    /// level-up, leave two pending hides that both fire at about the same time.
    /// </summary>
    public void showVFX()
    {
        vfxWordMade.SetActive(true);

        Invoke("finishVFX", 2.4f);
    }

    /// <summary>
    /// Looks for a valid onset+rime pair to flag as a hint, choosing its search by what is held.
    /// With an onset held it tries that onset against the following rimes; with a rime held it
    /// tries that rime against the following onsets; with nothing held it steps both cursors
    /// together. A hit sets isHint on both tiles and hintShown, which Update turns into the rainbow
    /// overlays.
    /// </summary>
    public void FindMatch()
    {
        // find onset inside rime
        while (hasWordCheck == 0 && onsetHeld && onsetTries < 11)
        {
            // reset prev found
            if (!hintShown)
            {
                for(int i=0; i < onsetsList.Length; i++)
                {
                    onsetsList[i].GetComponent<OnsetObject>().isHint = false;
                }
                for(int i=0; i < rimesList.Length; i++)
                {
                    rimesList[i].GetComponent<RimeObject>().isHint = false;
                }
            }

            onsetTries++;

            // Wraps the cursor within 1 to 12: from 12 it goes to 13 and is set back to 1, so a
            // search starting at curRimeNum 11 tries rime_12 and then rime_1.
            curRimeNum++;

            if (curRimeNum == 13)
            {
                curRimeNum = 1;
            }

            // Rime texts are found by the name "rime_N_text", which needs that object active and
            // uniquely named.
            tmpOnsetStr = curOnsetTextObj.GetComponent<Text>().text;
            tmpRimeStr = GameObject.Find("rime_" + curRimeNum.ToString() + "_text").GetComponent<Text>().text;
            curWord = tmpOnsetStr + tmpRimeStr;


            // The word is the plain concatenation of the two texts, e.g. "c" + "at" gives "cat",
            // checked with Contains on fullWordList.
            if (wordList.fullWordList.Contains(curWord))
            {
                hasWordCheck = 1;
                Debug.Log("found word!!! " + curWord);
                // Marks the held onset and the matching rime; Update shows the overlays while
                // hintShown is true.
                onsetHeldObj.GetComponent<OnsetObject>().isHint = true;
                GameObject.Find("rime_" + curRimeNum.ToString()).GetComponent<RimeObject>().isHint = true;
                hintShown = true;
            }
        }

        // Held rime: mirror of the search above, advancing curOnsetNum through the onsets and
        // pairing each with the held rime's text.
        while (hasWordCheck == 0 && rimeHeld && rimeTries < 11)
        {
            // reset prev found
            if (!hintShown)
            {
                for (int i = 0; i < onsetsList.Length; i++)
                {
                    onsetsList[i].GetComponent<OnsetObject>().isHint = false;
                }
                for (int i = 0; i < rimesList.Length; i++)
                {
                    rimesList[i].GetComponent<RimeObject>().isHint = false;
                }
            }

            rimeTries++;

            // Same wrap rule as for the rimes: 12 goes to 13 and then back to 1.
            curOnsetNum++;

            if (curOnsetNum == 13)
            {
                curOnsetNum = 1;
            }

            // curRimeTextObj still points at the held rime, because holding requires the rime to
            // have been picked just before.
            tmpRimeStr = curRimeTextObj.GetComponent<Text>().text;
            tmpOnsetStr = GameObject.Find("onset_" + curOnsetNum.ToString() + "_text").GetComponent<Text>().text;
            curWord = tmpOnsetStr + tmpRimeStr;

            if (wordList.fullWordList.Contains(curWord))
            {
                hasWordCheck = 1;
                Debug.Log("found word!!! " + curWord);
                rimeHeldObj.GetComponent<RimeObject>().isHint = true;
                GameObject.Find("onset_" + curOnsetNum.ToString()).GetComponent<OnsetObject>().isHint = true;
                hintShown = true;
            }
        }

        // Nothing held: tries up to 12 pairs, advancing both cursors by one each time.
        while (hasWordCheck == 0 && onsetHeld == false && rimeHeld == false && pairTries < numOnsets)
        {
            // reset prev found
            if (!hintShown)
            {
                for (int i = 0; i < onsetsList.Length; i++)
                {
                    onsetsList[i].GetComponent<OnsetObject>().isHint = false;
                }
                for (int i = 0; i < rimesList.Length; i++)
                {
                    rimesList[i].GetComponent<RimeObject>().isHint = false;
                }

                // The counter only advances inside the no-hint branch; CountDown calls this method
                // only while no hint is shown.
                pairTries++;

                // Both cursors move together, so the gap between them stays fixed during this
                // loop: from onset 1 and rime 0 the pairs are onset_2/rime_1, onset_3/rime_2, and
                // so on. The gap only changes when one of the held searches above moved a single
                // cursor.
                curRimeNum++;

                if (curRimeNum == 13)
                {
                    curRimeNum = 1;
                }

                curOnsetNum++;

                if (curOnsetNum == 13)
                {
                    curOnsetNum = 1;
                }

                Debug.Log("curRimeNum: " + curRimeNum.ToString());
                Debug.Log("curOnsetNum: " + curOnsetNum.ToString());
                // Both tile texts are looked up by name on every try, so all 24 text objects must
                // be active.
                tmpOnsetStr = GameObject.Find("onset_" + curOnsetNum.ToString() + "_text").GetComponent<Text>().text;
                tmpRimeStr = GameObject.Find("rime_" + curRimeNum.ToString() + "_text").GetComponent<Text>().text;
                Debug.Log("tmpOnsetStr: " + tmpOnsetStr);
                Debug.Log("tmpRimeStr: " + tmpRimeStr);
                curWord = tmpOnsetStr + tmpRimeStr;
                Debug.Log("curWord: " + curWord);
                // A hit flags both numbered tiles directly, since neither side has a held object.
                if (wordList.fullWordList.Contains(curWord))
                {
                    hasWordCheck = 1;
                    Debug.Log("found word!!! " + curWord);
                    GameObject.Find("onset_" + curOnsetNum.ToString()).GetComponent<OnsetObject>().isHint = true;
                    GameObject.Find("rime_" + curRimeNum.ToString()).GetComponent<RimeObject>().isHint = true;
                    hintShown = true;
                }
            }
        }
    }
    

	/// <summary>
	/// Called on the tap that follows a hold. It hides the onset top box, clears the pressed and
	/// held flags, restores full color on every onset tile and forgets the picked and held tiles.
	/// </summary>
	public void ResetOnsets()
	{
		onsetTopObj.SetActive(false);
		onsetPressed = false;
		onsetHeld = false;
		wordMade = false;
		// Takes the top box's current color so only red, green and blue are set to 1; the alpha it
		// already has is reused for all tiles.
		Color tempColor = onsetTopObj.GetComponent<Image>().color;
		tempColor.r = 1;
		tempColor.g = 1;
		tempColor.b = 1;
		onsetTopObj.GetComponent<Image>().color = tempColor;
		for (int i = 0; i < onsetsList.Length; i++)
		{
			onsetsList[i].GetComponent<Image>().color = tempColor;
		}
		// Clearing both references means the next onset tap starts a fresh pick rather than being
		// read as a second tap.
		onsetHeldObj = null;
		onsetPickedObj = null;
	}

	/// <summary>
	/// Rime counterpart of ResetOnsets: hides the rime top box, clears its flags, turns every rime
	/// tile back to full color and forgets the picked and held rime.
	/// </summary>
	public void ResetRimes()
	{
		rimeTopObj.SetActive(false);
		rimePressed = false;
		rimeHeld = false;
		wordMade = false;
		Color tempColor = rimeTopObj.GetComponent<Image>().color;
		tempColor.r = 1;
		tempColor.g = 1;
		tempColor.b = 1;
		rimeTopObj.GetComponent<Image>().color = tempColor;
		for (int i = 0; i < rimesList.Length; i++)
		{
			rimesList[i].GetComponent<Image>().color = tempColor;
		}
		rimeHeldObj = null;
		rimePickedObj = null;
	}

	/// <summary>
	/// Button handler for onset_1, and the model for the other eleven onset handlers. A first tap
	/// picks the tile; a second tap on the same tile while it is still the picked one holds it; any
	/// onset tap while a tile is held clears the onset side instead. Picking copies the tile's
	/// value and text to the top box and goes on to OnsetPicked.
	/// </summary>
	public void OnsetPicked1()
	{
		bool resetBool = false;
		// Any tap while a tile is held, on this tile or another, only releases the hold.
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			// Second tap on the tile that is still picked: hold it. The handling below still runs,
			// so OnsetPicked tints it as held.
			if (onsetPickedObj == GameObject.Find("onset_1"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_1");
			}
			else
			{
				// A different tile was picked before, so this tap is a plain first pick.
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();

		}
		else
		{
			// Recorded so the next tap on this tile is recognised as a second tap.
			onsetPickedObj = GameObject.Find("onset_1");

			curOnsetValObj = GameObject.Find("onset_1_value");
			// int.Parse throws on text that is not a whole number; the replace step only ever
			// writes "1" or "2" into these value texts.
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_1_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			// WordMade builds the word from this top text, not from the tile.
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			// The top box is hidden again by HideTop one second after the next word check, unless
			// this side stays pressed.
			onsetTopObj.SetActive(true);
			// OnsetPicked colors the tiles and runs the word check if a rime is already pressed.
			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_2, with the same pick, hold and release steps as OnsetPicked1.
	/// </summary>
	public void OnsetPicked2()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_2"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_2");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_2");

			curOnsetValObj = GameObject.Find("onset_2_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_2_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);
			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_3: first tap picks it, a second tap holds it, and any onset tap while held
	/// resets the onset side.
	/// </summary>
	public void OnsetPicked3()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_3"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_3");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_3");

			curOnsetValObj = GameObject.Find("onset_3_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_3_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);
			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_4; it follows OnsetPicked1 with its own tile, value and text names.
	/// </summary>
	public void OnsetPicked4()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_4"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_4");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_4");

			curOnsetValObj = GameObject.Find("onset_4_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_4_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);
			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_5: the same pick, hold and release cycle, reading onset_5_value and
	/// onset_5_text.
	/// </summary>
	public void OnsetPicked5()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_5"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_5");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_5");

			curOnsetValObj = GameObject.Find("onset_5_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_5_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);

			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_6, with the same steps as OnsetPicked1.
	/// </summary>
	public void OnsetPicked6()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_6"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_6");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_6");

			curOnsetValObj = GameObject.Find("onset_6_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_6_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);
			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_7: pick on the first tap, hold on a second tap, reset when tapped while
	/// held.
	/// </summary>
	public void OnsetPicked7()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_7"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_7");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_7");

			curOnsetValObj = GameObject.Find("onset_7_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_7_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);
			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_8; the value text must hold a whole number for the parse below.
	/// </summary>
	public void OnsetPicked8()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_8"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_8");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_8");

			curOnsetValObj = GameObject.Find("onset_8_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_8_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);
			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_9, with the same pick, hold and release steps as OnsetPicked1.
	/// </summary>
	public void OnsetPicked9()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_9"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_9");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_9");

			curOnsetValObj = GameObject.Find("onset_9_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_9_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);
			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_10; a tap here while any onset is held only calls ResetOnsets.
	/// </summary>
	public void OnsetPicked10()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_10"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_10");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_10");

			curOnsetValObj = GameObject.Find("onset_10_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_10_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);
			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_11, following OnsetPicked1 with its own numbered objects.
	/// </summary>
	public void OnsetPicked11()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_11"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_11");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_11");

			curOnsetValObj = GameObject.Find("onset_11_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_11_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);
			OnsetPicked();
		}
	}

	/// <summary>
	/// Handler for onset_12, the last onset tile; it has the same steps as the others.
	/// </summary>
	public void OnsetPicked12()
	{
		bool resetBool = false;
		if (onsetHeld)
		{
			resetBool = true;
		}
		else
		{
			if (onsetPickedObj == GameObject.Find("onset_12"))
			{
				onsetHeld = true;
				onsetHeldObj = GameObject.Find("onset_12");
			}
			else
			{
				onsetHeld = false;
			}
		}

		if (resetBool)
		{
			ResetOnsets();
		}
		else
		{
			onsetPickedObj = GameObject.Find("onset_12");

			curOnsetValObj = GameObject.Find("onset_12_value");
			curOnsetVal = int.Parse(curOnsetValObj.GetComponent<Text>().text);
			topOnsetValText.text = curOnsetValObj.GetComponent<Text>().text;

			curOnsetTextObj = GameObject.Find("onset_12_text");
			curOnsetText = curOnsetTextObj.GetComponent<Text>().text;
			topOnsetText.text = curOnsetTextObj.GetComponent<Text>().text;
			onsetTopObj.SetActive(true);
			OnsetPicked();
		}
	}

	/// <summary>
	/// Button handler for rime_1, and the model for the other eleven rime handlers. It mirrors
	/// OnsetPicked1: a first tap picks the tile, a second tap on the still-picked tile holds it,
	/// and any rime tap while a tile is held clears the rime side. Picking copies the tile's value
	/// and text to the rime top box and goes on to RimePicked.
	/// </summary>
	public void RimePicked1()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
			ResetRimes();
		}
		else
		{
			// Second tap on the rime that is still picked: hold it, then carry on so RimePicked
			// tints it as held.
			if (rimePickedObj == GameObject.Find("rime_1"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_1");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();

		}
		else
		{
			// Recorded so the next tap on rime_1 is recognised as a second tap.
			rimePickedObj = GameObject.Find("rime_1");

			curRimeValObj = GameObject.Find("rime_1_value");
			// Parsed with int.Parse, so the value text must hold a whole number such as "1" or
			// "2".
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_1_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			// WordMade appends this top text to the onset's top text to form the word.
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			// RimePicked colors the rime tiles and runs the word check if an onset is already
			// pressed.
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_2, with the same pick, hold and release steps as RimePicked1.
	/// </summary>
	public void RimePicked2()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_2"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_2");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_2");

			curRimeValObj = GameObject.Find("rime_2_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_2_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_3: first tap picks it, a second tap holds it, and any rime tap while held
	/// resets the rime side.
	/// </summary>
	public void RimePicked3()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_3"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_3");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_3");

			curRimeValObj = GameObject.Find("rime_3_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_3_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_4; it follows RimePicked1 with its own tile, value and text names.
	/// </summary>
	public void RimePicked4()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_4"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_4");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_4");

			curRimeValObj = GameObject.Find("rime_4_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_4_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_5: the same cycle, reading rime_5_value and rime_5_text.
	/// </summary>
	public void RimePicked5()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_5"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_5");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_5");

			curRimeValObj = GameObject.Find("rime_5_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_5_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_6, with the same steps as RimePicked1.
	/// </summary>
	public void RimePicked6()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_6"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_6");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_6");

			curRimeValObj = GameObject.Find("rime_6_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_6_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_7: pick on the first tap, hold on a second tap, reset when tapped while
	/// held.
	/// </summary>
	public void RimePicked7()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_7"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_7");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_7");

			curRimeValObj = GameObject.Find("rime_7_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_7_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_8; the value text must hold a whole number for the parse below.
	/// </summary>
	public void RimePicked8()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_8"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_8");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_8");

			curRimeValObj = GameObject.Find("rime_8_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_8_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_9, with the same pick, hold and release steps as RimePicked1.
	/// </summary>
	public void RimePicked9()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_9"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_9");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_9");

			curRimeValObj = GameObject.Find("rime_9_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_9_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_10; a tap here while any rime is held only calls ResetRimes.
	/// </summary>
	public void RimePicked10()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_10"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_10");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_10");

			curRimeValObj = GameObject.Find("rime_10_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_10_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_11, following RimePicked1 with its own numbered objects.
	/// </summary>
	public void RimePicked11()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_11"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_11");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_11");

			curRimeValObj = GameObject.Find("rime_11_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_11_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Handler for rime_12, the last rime tile; it has the same steps as the others.
	/// </summary>
	public void RimePicked12()
	{
		bool resetBool = false;
		if (rimeHeld)
		{
			resetBool = true;
		}
		else
		{
			if (rimePickedObj == GameObject.Find("rime_12"))
			{
				rimeHeld = true;
				rimeHeldObj = GameObject.Find("rime_12");
			}
			else
			{
				rimeHeld = false;
			}
		}

		if (resetBool)
		{
			ResetRimes();
		}
		else
		{
			rimePickedObj = GameObject.Find("rime_12");

			curRimeValObj = GameObject.Find("rime_12_value");
			curRimeVal = int.Parse(curRimeValObj.GetComponent<Text>().text);
			topRimeValText.text = curRimeValObj.GetComponent<Text>().text;

			curRimeTextObj = GameObject.Find("rime_12_text");
			curRimeText = curRimeTextObj.GetComponent<Text>().text;
			topRimeText.text = curRimeTextObj.GetComponent<Text>().text;
			rimeTopObj.SetActive(true);
			RimePicked();
		}
	}

	/// <summary>
	/// Invoked one second after each word check. A held side keeps its pressed flag, so its top box
	/// stays visible; an unheld side was unpressed by WordMade, so its box is hidden.
	/// </summary>
	public void HideTop()
	{
		if (!onsetPressed)
		{
			onsetTopObj.SetActive(false);
		}
		if (!rimePressed)
		{
			rimeTopObj.SetActive(false);
		}
	}

	/// <summary>
	/// Marks the onset side pressed, dims every onset tile and then highlights the picked one. If a
	/// rime is already pressed, the word check runs right away.
	/// </summary>
	public void OnsetPicked()
	{
		onsetPressed = true;
		wordMade = false;
		// Dims all onset tiles to 0.33 grey while keeping the picked tile's alpha, so the picked
		// tile stands out once it is recolored below.
		Color tempColor = onsetPickedObj.GetComponent<Image>().color;
		tempColor.r = 0.33f;
		tempColor.g = 0.33f;
		tempColor.b = 0.33f;
		for (int i = 0; i < onsetsList.Length; i++)
		{
			onsetsList[i].GetComponent<Image>().color = tempColor;
		}
		if (onsetHeld)
		{
			// A held tile gets a light red tint (1, 0.8, 0.8), which marks it as staying across
			// words.
			tempColor = onsetPickedObj.GetComponent<Image>().color;
			tempColor.r = 1;
			tempColor.g = 0.8f;
			tempColor.b = 0.8f;
			onsetPickedObj.GetComponent<Image>().color = tempColor;
		}
		else
		{
			// A tile that is only picked goes back to full color.
			tempColor = onsetPickedObj.GetComponent<Image>().color;
			tempColor.r = 1;
			tempColor.g = 1;
			tempColor.b = 1;
			onsetPickedObj.GetComponent<Image>().color = tempColor;
		}

		// Calling the check from both pick paths means the word is tested on whichever side is
		// tapped second.
		if (rimePressed)
		{
			WordMade();
		}
	}

	/// <summary>
	/// Rime counterpart of OnsetPicked: dims the rime tiles, highlights the picked one and runs
	/// WordMade if an onset is already pressed.
	/// </summary>
	public void RimePicked()
	{
		rimePressed = true;
		wordMade = false;
		Color tempColor = rimePickedObj.GetComponent<Image>().color;
		tempColor.r = 0.33f;
		tempColor.g = 0.33f;
		tempColor.b = 0.33f;
		for (int i = 0; i < rimesList.Length; i++)
		{
			rimesList[i].GetComponent<Image>().color = tempColor;
		}

		// color it
		if (rimeHeld)
		{
			// A held rime gets a light blue tint (0.8, 0.8, 1), in contrast to the red tint on a
			// held onset.
			tempColor = rimePickedObj.GetComponent<Image>().color;
			tempColor.r = 0.8f;
			tempColor.g = 0.8f;
			tempColor.b = 1;
			rimePickedObj.GetComponent<Image>().color = tempColor;
		}
		else
		{
			tempColor = rimePickedObj.GetComponent<Image>().color;
			tempColor.r = 1;
			tempColor.g = 1;
			tempColor.b = 1;
			rimePickedObj.GetComponent<Image>().color = tempColor;
		}

		// Runs the check only when both sides are pressed.
		if (onsetPressed)
		{
			WordMade();
		}
	}

    /// <summary>
    /// Used for theme 4, whose tiles need white text. All 24 tiles and their values are found by
    /// name, so they must be active when this runs; the top boxes are hidden by then, so their
    /// texts are reached through their fields.
    /// </summary>
    public void SetWhiteText()
    {
		GameObject.Find("onset_1_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_2_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_3_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_4_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_5_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_6_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_7_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_8_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_9_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_10_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_11_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_12_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_1_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_2_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_3_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_4_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_5_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_6_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_7_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_8_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_9_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_10_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_11_text").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_12_text").GetComponent<Text>().color = Color.white;

		GameObject.Find("onset_1_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_2_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_3_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_4_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_5_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_6_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_7_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_8_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_9_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_10_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_11_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("onset_12_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_1_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_2_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_3_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_4_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_5_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_6_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_7_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_8_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_9_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_10_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_11_value").GetComponent<Text>().color = Color.white;
		GameObject.Find("rime_12_value").GetComponent<Text>().color = Color.white;

		topOnsetText.color = Color.white;
		topRimeText.color = Color.white;
		topOnsetValText.color = Color.white;
		topRimeValText.color = Color.white;
	}

	public void FinishOnset()
    {
        
    }

    public void FinishRime()
    {
        
    }

    /// <summary>
    /// Hands the picked onset tile to GameAnimations and starts the turn. The new text is written
    /// later by Update, when the animation reports it is halfway.
    /// </summary>
    public void RotateOnset()
    {
        // rotate
        gameAnimations.onsetObject = onsetPickedObj;
        gameAnimations.beginRotate();
    }

    /// <summary>
    /// Same as RotateOnset for the picked rime tile. When both sides are unheld, beginRotate is
    /// called once for each side.
    /// </summary>
    public void RotateRime()
    {
        // rotate
        gameAnimations.rimeObject = rimePickedObj;
        gameAnimations.beginRotate();
    }

    /// <summary>
    /// Writes new text and a point value into the onset tile that is currently picked, choosing the
    /// source list by level. At level 1 every tile comes from onsetList1 worth 1 point; at level 2
    /// every fourth replacement comes from onsetList2 worth 2; from level 3 on, the choice
    /// alternates using onsetLevelNum. Only the tile equal to onsetPickedObj is changed.
    /// </summary>
    public void ReplaceOnset()
    {
        // replace

        int randPos = 0;
        string randText = "";

        // First level: every new onset is a one-point tile from onsetList1.
        if (curLevel == 0) // level 1
        {
            // Random.Range with ints excludes its upper bound, so this picks an index from 0 to
            // Length - 1; the list must not be empty.
            randPos = UnityEngine.Random.Range(0, wordList.onsetList1.Length);
            randText = wordList.onsetList1[randPos];

            Debug.Log(randText);
            // Each comparison looks the tile up by name, and only the one equal to onsetPickedObj
            // gets the new text.
            if (onsetPickedObj == GameObject.Find("onset_1"))
			{
				GameObject.Find("onset_1_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_2"))
            {
                GameObject.Find("onset_2_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_3"))
            {
                GameObject.Find("onset_3_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_4"))
            {
                GameObject.Find("onset_4_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_5"))
            {
                GameObject.Find("onset_5_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_6"))
            {
                GameObject.Find("onset_6_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_7"))
            {
                GameObject.Find("onset_7_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_8"))
            {
                GameObject.Find("onset_8_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_9"))
            {
                GameObject.Find("onset_9_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_10"))
            {
                GameObject.Find("onset_10_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_11"))
            {
                GameObject.Find("onset_11_text").GetComponent<Text>().text = randText;
            }
            if (onsetPickedObj == GameObject.Find("onset_12"))
            {
                GameObject.Find("onset_12_text").GetComponent<Text>().text = randText;
            }


            // Stores the point value as text. OnsetPickedN parses it on the next pick and WordMade
            // adds it to the score through the top value text.
            if (onsetPickedObj == GameObject.Find("onset_1"))
			{
				GameObject.Find("onset_1_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_2"))
            {
                GameObject.Find("onset_2_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_3"))
            {
                GameObject.Find("onset_3_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_4"))
            {
                GameObject.Find("onset_4_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_5"))
            {
                GameObject.Find("onset_5_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_6"))
            {
                GameObject.Find("onset_6_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_7"))
            {
                GameObject.Find("onset_7_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_8"))
            {
                GameObject.Find("onset_8_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_9"))
            {
                GameObject.Find("onset_9_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_10"))
            {
                GameObject.Find("onset_10_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_11"))
            {
                GameObject.Find("onset_11_value").GetComponent<Text>().text = "1";
            }
            if (onsetPickedObj == GameObject.Find("onset_12"))
            {
                GameObject.Find("onset_12_value").GetComponent<Text>().text = "1";
            }
        }

        // level 2
        else if (curLevel == 1)
        {
            // Level 2: with the counter starting at 0, replacements go to onsetList1 three times
            // (counter 1, 2, 3) and the fourth, seeing 3, draws from onsetList2 and resets the
            // counter.
            if(onsetLevelNum == 3)
            {
                // The reset here is what restarts the three plain replacements before the next
                // two-point tile.
                onsetLevelNum = 0;
                randPos = UnityEngine.Random.Range(0, wordList.onsetList2.Length);
                randText = wordList.onsetList2[randPos];

                if (onsetPickedObj == GameObject.Find("onset_1"))
                {
                    GameObject.Find("onset_1_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_2"))
                {
                    GameObject.Find("onset_2_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_3"))
                {
                    GameObject.Find("onset_3_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_4"))
                {
                    GameObject.Find("onset_4_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_5"))
                {
                    GameObject.Find("onset_5_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_6"))
                {
                    GameObject.Find("onset_6_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_7"))
                {
                    GameObject.Find("onset_7_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_8"))
                {
                    GameObject.Find("onset_8_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_9"))
                {
                    GameObject.Find("onset_9_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_10"))
                {
                    GameObject.Find("onset_10_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_11"))
                {
                    GameObject.Find("onset_11_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_12"))
                {
                    GameObject.Find("onset_12_text").GetComponent<Text>().text = randText;
                }


                // Tiles from onsetList2 are worth 2 points.
                if (onsetPickedObj == GameObject.Find("onset_1"))
                {
                    GameObject.Find("onset_1_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_2"))
                {
                    GameObject.Find("onset_2_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_3"))
                {
                    GameObject.Find("onset_3_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_4"))
                {
                    GameObject.Find("onset_4_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_5"))
                {
                    GameObject.Find("onset_5_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_6"))
                {
                    GameObject.Find("onset_6_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_7"))
                {
                    GameObject.Find("onset_7_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_8"))
                {
                    GameObject.Find("onset_8_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_9"))
                {
                    GameObject.Find("onset_9_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_10"))
                {
                    GameObject.Find("onset_10_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_11"))
                {
                    GameObject.Find("onset_11_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_12"))
                {
                    GameObject.Find("onset_12_value").GetComponent<Text>().text = "2";
                }
            }
            else // next spot
            {
                // Plain replacement: counts it and draws from onsetList1 at 1 point.
                onsetLevelNum += 1;
                randPos = UnityEngine.Random.Range(0, wordList.onsetList1.Length);
                randText = wordList.onsetList1[randPos];

                if (onsetPickedObj == GameObject.Find("onset_1"))
                {
                    GameObject.Find("onset_1_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_2"))
                {
                    GameObject.Find("onset_2_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_3"))
                {
                    GameObject.Find("onset_3_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_4"))
                {
                    GameObject.Find("onset_4_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_5"))
                {
                    GameObject.Find("onset_5_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_6"))
                {
                    GameObject.Find("onset_6_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_7"))
                {
                    GameObject.Find("onset_7_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_8"))
                {
                    GameObject.Find("onset_8_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_9"))
                {
                    GameObject.Find("onset_9_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_10"))
                {
                    GameObject.Find("onset_10_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_11"))
                {
                    GameObject.Find("onset_11_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_12"))
                {
                    GameObject.Find("onset_12_text").GetComponent<Text>().text = randText;
                }


                if (onsetPickedObj == GameObject.Find("onset_1"))
                {
                    GameObject.Find("onset_1_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_2"))
                {
                    GameObject.Find("onset_2_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_3"))
                {
                    GameObject.Find("onset_3_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_4"))
                {
                    GameObject.Find("onset_4_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_5"))
                {
                    GameObject.Find("onset_5_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_6"))
                {
                    GameObject.Find("onset_6_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_7"))
                {
                    GameObject.Find("onset_7_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_8"))
                {
                    GameObject.Find("onset_8_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_9"))
                {
                    GameObject.Find("onset_9_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_10"))
                {
                    GameObject.Find("onset_10_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_11"))
                {
                    GameObject.Find("onset_11_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_12"))
                {
                    GameObject.Find("onset_12_value").GetComponent<Text>().text = "1";
                }
            }
        }
        // level 3 +
        else if (curLevel >= 2)
        {
            // Level 3 and above: from a counter of 0, one plain replacement sets it to 1, and the
            // next one draws from onsetList2 and sets it back to 0.
            if (onsetLevelNum == 1)
            {
                onsetLevelNum = 0;
                randPos = UnityEngine.Random.Range(0, wordList.onsetList2.Length);
                randText = wordList.onsetList2[randPos];

                if (onsetPickedObj == GameObject.Find("onset_1"))
                {
                    GameObject.Find("onset_1_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_2"))
                {
                    GameObject.Find("onset_2_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_3"))
                {
                    GameObject.Find("onset_3_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_4"))
                {
                    GameObject.Find("onset_4_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_5"))
                {
                    GameObject.Find("onset_5_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_6"))
                {
                    GameObject.Find("onset_6_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_7"))
                {
                    GameObject.Find("onset_7_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_8"))
                {
                    GameObject.Find("onset_8_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_9"))
                {
                    GameObject.Find("onset_9_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_10"))
                {
                    GameObject.Find("onset_10_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_11"))
                {
                    GameObject.Find("onset_11_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_12"))
                {
                    GameObject.Find("onset_12_text").GetComponent<Text>().text = randText;
                }


                // Two-point value for the harder onset.
                if (onsetPickedObj == GameObject.Find("onset_1"))
                {
                    GameObject.Find("onset_1_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_2"))
                {
                    GameObject.Find("onset_2_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_3"))
                {
                    GameObject.Find("onset_3_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_4"))
                {
                    GameObject.Find("onset_4_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_5"))
                {
                    GameObject.Find("onset_5_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_6"))
                {
                    GameObject.Find("onset_6_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_7"))
                {
                    GameObject.Find("onset_7_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_8"))
                {
                    GameObject.Find("onset_8_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_9"))
                {
                    GameObject.Find("onset_9_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_10"))
                {
                    GameObject.Find("onset_10_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_11"))
                {
                    GameObject.Find("onset_11_value").GetComponent<Text>().text = "2";
                }
                if (onsetPickedObj == GameObject.Find("onset_12"))
                {
                    GameObject.Find("onset_12_value").GetComponent<Text>().text = "2";
                }
            }
            else // next spot
            {
                // Plain replacement at 1 point; the counter rises by one each time this branch
                // runs.
                onsetLevelNum += 1;
                randPos = UnityEngine.Random.Range(0, wordList.onsetList1.Length);
                randText = wordList.onsetList1[randPos];

                if (onsetPickedObj == GameObject.Find("onset_1"))
                {
                    GameObject.Find("onset_1_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_2"))
                {
                    GameObject.Find("onset_2_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_3"))
                {
                    GameObject.Find("onset_3_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_4"))
                {
                    GameObject.Find("onset_4_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_5"))
                {
                    GameObject.Find("onset_5_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_6"))
                {
                    GameObject.Find("onset_6_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_7"))
                {
                    GameObject.Find("onset_7_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_8"))
                {
                    GameObject.Find("onset_8_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_9"))
                {
                    GameObject.Find("onset_9_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_10"))
                {
                    GameObject.Find("onset_10_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_11"))
                {
                    GameObject.Find("onset_11_text").GetComponent<Text>().text = randText;
                }
                if (onsetPickedObj == GameObject.Find("onset_12"))
                {
                    GameObject.Find("onset_12_text").GetComponent<Text>().text = randText;
                }


                if (onsetPickedObj == GameObject.Find("onset_1"))
                {
                    GameObject.Find("onset_1_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_2"))
                {
                    GameObject.Find("onset_2_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_3"))
                {
                    GameObject.Find("onset_3_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_4"))
                {
                    GameObject.Find("onset_4_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_5"))
                {
                    GameObject.Find("onset_5_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_6"))
                {
                    GameObject.Find("onset_6_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_7"))
                {
                    GameObject.Find("onset_7_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_8"))
                {
                    GameObject.Find("onset_8_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_9"))
                {
                    GameObject.Find("onset_9_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_10"))
                {
                    GameObject.Find("onset_10_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_11"))
                {
                    GameObject.Find("onset_11_value").GetComponent<Text>().text = "1";
                }
                if (onsetPickedObj == GameObject.Find("onset_12"))
                {
                    GameObject.Find("onset_12_value").GetComponent<Text>().text = "1";
                }
            }
        }
    }

    /// <summary>
    /// Rime counterpart of ReplaceOnset. Plain tiles are drawn from wordList.selectedRimes and
    /// two-point tiles from rimeList2, with the same level rules and counter. Every chosen rime is
    /// appended to wordList.rimePickedList.
    /// </summary>
    public void ReplaceRime()
    {
        int randPos;
        string randText = "";
        if (curLevel == 0) // level 1
        {

            // The draw from rimeList1 is replaced by the selectedRimes draw just below.
            randPos = UnityEngine.Random.Range(0, wordList.rimeList1.Length);
            randText = wordList.rimeList1[randPos];

            // The rime actually used comes from selectedRimes.
            randPos = UnityEngine.Random.Range(0, wordList.selectedRimes.Length);
            randText = wordList.selectedRimes[randPos];

            // If the draw was already used, one more draw is made; that second draw is recorded
            // without a further check. The list grows by one entry per replacement either way.
            if (wordList.rimePickedList.Contains(randText))
            {
                randPos = UnityEngine.Random.Range(0, wordList.selectedRimes.Length);
                randText = wordList.selectedRimes[randPos];
                wordList.rimePickedList.Add(randText);
            }
            else
            {
                wordList.rimePickedList.Add(randText);
            }

            // Only the tile equal to rimePickedObj gets the new text.
            if (rimePickedObj == GameObject.Find("rime_1"))
            {
                GameObject.Find("rime_1_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_2"))
            {
                GameObject.Find("rime_2_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_3"))
            {
                GameObject.Find("rime_3_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_4"))
            {
                GameObject.Find("rime_4_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_5"))
            {
                GameObject.Find("rime_5_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_6"))
            {
                GameObject.Find("rime_6_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_7"))
            {
                GameObject.Find("rime_7_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_8"))
            {
                GameObject.Find("rime_8_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_9"))
            {
                GameObject.Find("rime_9_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_10"))
            {
                GameObject.Find("rime_10_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_11"))
            {
                GameObject.Find("rime_11_text").GetComponent<Text>().text = randText;
            }
            if (rimePickedObj == GameObject.Find("rime_12"))
            {
                GameObject.Find("rime_12_text").GetComponent<Text>().text = randText;
            }


            // Plain rimes are worth 1 point, parsed later by RimePickedN.
            if (rimePickedObj == GameObject.Find("rime_1"))
            {
                GameObject.Find("rime_1_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_2"))
            {
                GameObject.Find("rime_2_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_3"))
            {
                GameObject.Find("rime_3_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_4"))
            {
                GameObject.Find("rime_4_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_5"))
            {
                GameObject.Find("rime_5_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_6"))
            {
                GameObject.Find("rime_6_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_7"))
            {
                GameObject.Find("rime_7_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_8"))
            {
                GameObject.Find("rime_8_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_9"))
            {
                GameObject.Find("rime_9_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_10"))
            {
                GameObject.Find("rime_10_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_11"))
            {
                GameObject.Find("rime_11_value").GetComponent<Text>().text = "1";
            }
            if (rimePickedObj == GameObject.Find("rime_12"))
            {
                GameObject.Find("rime_12_value").GetComponent<Text>().text = "1";
                
            }
        }
        // level 2
        else if (curLevel == 1)
        {
            // Level 2: every fourth rime replacement, when rimeLevelNum has reached 3, comes from
            // rimeList2 and resets the counter.
            if (rimeLevelNum == 3)
            {
                rimeLevelNum = 0;
                randPos = UnityEngine.Random.Range(0, wordList.rimeList2.Length);
                randText = wordList.rimeList2[randPos];

                // A second draw from rimeList2 replaces the first before the duplicate check.
                randPos = UnityEngine.Random.Range(0, wordList.rimeList2.Length);
                randText = wordList.rimeList2[randPos];

                // Same single-retry duplicate rule as for plain rimes, against the shared
                // rimePickedList.
                if (wordList.rimePickedList.Contains(randText))
                {
                    randPos = UnityEngine.Random.Range(0, wordList.rimeList2.Length);
                    randText = wordList.rimeList2[randPos];
                    wordList.rimePickedList.Add(randText);
                }
                else
                {
                    wordList.rimePickedList.Add(randText);
                }

                if (rimePickedObj == GameObject.Find("rime_1"))
                {
                    GameObject.Find("rime_1_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_2"))
                {
                    GameObject.Find("rime_2_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_3"))
                {
                    GameObject.Find("rime_3_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_4"))
                {
                    GameObject.Find("rime_4_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_5"))
                {
                    GameObject.Find("rime_5_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_6"))
                {
                    GameObject.Find("rime_6_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_7"))
                {
                    GameObject.Find("rime_7_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_8"))
                {
                    GameObject.Find("rime_8_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_9"))
                {
                    GameObject.Find("rime_9_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_10"))
                {
                    GameObject.Find("rime_10_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_11"))
                {
                    GameObject.Find("rime_11_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_12"))
                {
                    GameObject.Find("rime_12_text").GetComponent<Text>().text = randText;
                }


                // Two-point value for a rime from rimeList2.
                if (rimePickedObj == GameObject.Find("rime_1"))
                {
                    GameObject.Find("rime_1_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_2"))
                {
                    GameObject.Find("rime_2_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_3"))
                {
                    GameObject.Find("rime_3_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_4"))
                {
                    GameObject.Find("rime_4_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_5"))
                {
                    GameObject.Find("rime_5_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_6"))
                {
                    GameObject.Find("rime_6_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_7"))
                {
                    GameObject.Find("rime_7_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_8"))
                {
                    GameObject.Find("rime_8_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_9"))
                {
                    GameObject.Find("rime_9_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_10"))
                {
                    GameObject.Find("rime_10_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_11"))
                {
                    GameObject.Find("rime_11_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_12"))
                {
                    GameObject.Find("rime_12_value").GetComponent<Text>().text = "2";
                }
            }
            else // next spot
            {
                // Plain replacement at level 2: counts it and uses a selectedRimes draw worth 1
                // point.
                rimeLevelNum += 1;
                randPos = UnityEngine.Random.Range(0, wordList.rimeList1.Length);
                randText = wordList.rimeList1[randPos];


                // As at level 1, the selectedRimes draw is the one written to the tile.
                randPos = UnityEngine.Random.Range(0, wordList.selectedRimes.Length);
                randText = wordList.selectedRimes[randPos];

                if (wordList.rimePickedList.Contains(randText))
                {
                    randPos = UnityEngine.Random.Range(0, wordList.selectedRimes.Length);
                    randText = wordList.selectedRimes[randPos];
                    wordList.rimePickedList.Add(randText);
                }
                else
                {
                    wordList.rimePickedList.Add(randText);
                }

                if (rimePickedObj == GameObject.Find("rime_1"))
                {
                    GameObject.Find("rime_1_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_2"))
                {
                    GameObject.Find("rime_2_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_3"))
                {
                    GameObject.Find("rime_3_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_4"))
                {
                    GameObject.Find("rime_4_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_5"))
                {
                    GameObject.Find("rime_5_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_6"))
                {
                    GameObject.Find("rime_6_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_7"))
                {
                    GameObject.Find("rime_7_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_8"))
                {
                    GameObject.Find("rime_8_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_9"))
                {
                    GameObject.Find("rime_9_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_10"))
                {
                    GameObject.Find("rime_10_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_11"))
                {
                    GameObject.Find("rime_11_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_12"))
                {
                    GameObject.Find("rime_12_text").GetComponent<Text>().text = randText;
                }


                if (rimePickedObj == GameObject.Find("rime_1"))
                {
                    GameObject.Find("rime_1_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_2"))
                {
                    GameObject.Find("rime_2_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_3"))
                {
                    GameObject.Find("rime_3_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_4"))
                {
                    GameObject.Find("rime_4_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_5"))
                {
                    GameObject.Find("rime_5_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_6"))
                {
                    GameObject.Find("rime_6_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_7"))
                {
                    GameObject.Find("rime_7_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_8"))
                {
                    GameObject.Find("rime_8_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_9"))
                {
                    GameObject.Find("rime_9_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_10"))
                {
                    GameObject.Find("rime_10_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_11"))
                {
                    GameObject.Find("rime_11_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_12"))
                {
                    GameObject.Find("rime_12_value").GetComponent<Text>().text = "1";
                }
            }
        }
        // level 3 +
        else if (curLevel >= 2)
        {
            // Level 3 and above: from a counter of 0, rimes alternate between a plain one (counter
            // 1) and one from rimeList2 (counter back to 0).
            if (rimeLevelNum == 1)
            {
                rimeLevelNum = 0;
                randPos = UnityEngine.Random.Range(0, wordList.rimeList2.Length);
                randText = wordList.rimeList2[randPos];

                randPos = UnityEngine.Random.Range(0, wordList.rimeList2.Length);
                randText = wordList.rimeList2[randPos];

                if (wordList.rimePickedList.Contains(randText))
                {
                    randPos = UnityEngine.Random.Range(0, wordList.rimeList2.Length);
                    randText = wordList.rimeList2[randPos];
                    wordList.rimePickedList.Add(randText);
                }
                else
                {
                    wordList.rimePickedList.Add(randText);
                }

                if (rimePickedObj == GameObject.Find("rime_1"))
                {
                    GameObject.Find("rime_1_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_2"))
                {
                    GameObject.Find("rime_2_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_3"))
                {
                    GameObject.Find("rime_3_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_4"))
                {
                    GameObject.Find("rime_4_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_5"))
                {
                    GameObject.Find("rime_5_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_6"))
                {
                    GameObject.Find("rime_6_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_7"))
                {
                    GameObject.Find("rime_7_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_8"))
                {
                    GameObject.Find("rime_8_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_9"))
                {
                    GameObject.Find("rime_9_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_10"))
                {
                    GameObject.Find("rime_10_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_11"))
                {
                    GameObject.Find("rime_11_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_12"))
                {
                    GameObject.Find("rime_12_text").GetComponent<Text>().text = randText;
                }


                if (rimePickedObj == GameObject.Find("rime_1"))
                {
                    GameObject.Find("rime_1_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_2"))
                {
                    GameObject.Find("rime_2_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_3"))
                {
                    GameObject.Find("rime_3_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_4"))
                {
                    GameObject.Find("rime_4_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_5"))
                {
                    GameObject.Find("rime_5_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_6"))
                {
                    GameObject.Find("rime_6_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_7"))
                {
                    GameObject.Find("rime_7_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_8"))
                {
                    GameObject.Find("rime_8_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_9"))
                {
                    GameObject.Find("rime_9_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_10"))
                {
                    GameObject.Find("rime_10_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_11"))
                {
                    GameObject.Find("rime_11_value").GetComponent<Text>().text = "2";
                }
                if (rimePickedObj == GameObject.Find("rime_12"))
                {
                    GameObject.Find("rime_12_value").GetComponent<Text>().text = "2";
                }
            }
            else // next spot
            {
                // Plain replacement at level 3 and above; the counter goes up by one.
                rimeLevelNum += 1;
                randPos = UnityEngine.Random.Range(0, wordList.rimeList1.Length);
                randText = wordList.rimeList1[randPos];


                // The plain rime again comes from selectedRimes and goes through the same
                // single-retry check.
                randPos = UnityEngine.Random.Range(0, wordList.selectedRimes.Length);
                randText = wordList.selectedRimes[randPos];

                if (wordList.rimePickedList.Contains(randText))
                {
                    randPos = UnityEngine.Random.Range(0, wordList.selectedRimes.Length);
                    randText = wordList.selectedRimes[randPos];
                    wordList.rimePickedList.Add(randText);
                }
                else
                {
                    wordList.rimePickedList.Add(randText);
                }

                if (rimePickedObj == GameObject.Find("rime_1"))
                {
                    GameObject.Find("rime_1_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_2"))
                {
                    GameObject.Find("rime_2_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_3"))
                {
                    GameObject.Find("rime_3_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_4"))
                {
                    GameObject.Find("rime_4_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_5"))
                {
                    GameObject.Find("rime_5_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_6"))
                {
                    GameObject.Find("rime_6_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_7"))
                {
                    GameObject.Find("rime_7_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_8"))
                {
                    GameObject.Find("rime_8_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_9"))
                {
                    GameObject.Find("rime_9_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_10"))
                {
                    GameObject.Find("rime_10_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_11"))
                {
                    GameObject.Find("rime_11_text").GetComponent<Text>().text = randText;
                }
                if (rimePickedObj == GameObject.Find("rime_12"))
                {
                    GameObject.Find("rime_12_text").GetComponent<Text>().text = randText;
                }


                if (rimePickedObj == GameObject.Find("rime_1"))
                {
                    GameObject.Find("rime_1_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_2"))
                {
                    GameObject.Find("rime_2_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_3"))
                {
                    GameObject.Find("rime_3_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_4"))
                {
                    GameObject.Find("rime_4_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_5"))
                {
                    GameObject.Find("rime_5_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_6"))
                {
                    GameObject.Find("rime_6_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_7"))
                {
                    GameObject.Find("rime_7_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_8"))
                {
                    GameObject.Find("rime_8_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_9"))
                {
                    GameObject.Find("rime_9_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_10"))
                {
                    GameObject.Find("rime_10_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_11"))
                {
                    GameObject.Find("rime_11_value").GetComponent<Text>().text = "1";
                }
                if (rimePickedObj == GameObject.Find("rime_12"))
                {
                    GameObject.Find("rime_12_value").GetComponent<Text>().text = "1";
                }
            }
        }
    }

	// Use this for initialization
	void Start()
	{
		// free mode?
		if (PlayerPrefs.GetInt("free_mode") == 1)
		{
			// Free mode is read from PlayerPrefs key "free_mode". It drives the score stop at the
			// end of WordMade.
			freeMode = true;
		}
		else
		{
			// Any value other than 1, including a missing key (GetInt returns 0), leaves free mode
			// off.
			freeMode = false;
		}

		// Order matters: InitObjects must find the tiles and top boxes before SetCurrentTheme
		// recolors their texts, and CheckVolume must set volume_on before any sound can play.
		ResetValues();
		InitObjects();
		SetCurrentTheme();
		CheckVolume();

		// The overlays start inactive; Update activates them only while a hint is shown.
		rainbowOnset.SetActive(false);
		rainbowRime.SetActive(false);

        vfxWordMade.SetActive(false);

        // Starts the one-second clock; CountDown then keeps rescheduling itself.
        Invoke("CountDown", 1);
        wordMadeFooterObj.SetActive(false);

        // Both overlays share this fully transparent color, so the first fade-in starts from alpha
        // 0.
        Color tempColor = rainbowOnset.GetComponent<Image>().color;
        tempColor.a = 0f;
        rainbowOnset.GetComponent<Image>().color = tempColor;
        rainbowRime.GetComponent<Image>().color = tempColor;

        // Sizes the overlays to the first tile of each grid; Update then resizes them to its own
        // reference tiles every frame.
        GameObject firstOnsetTile = GameObject.Find("onset_1");
        GameObject firstRimeTile = GameObject.Find("rime_1");
        rainbowOnset.GetComponent<RectTransform>().sizeDelta = new Vector2(firstOnsetTile.GetComponent<RectTransform>().rect.width, firstOnsetTile.GetComponent<RectTransform>().rect.height);
        rainbowRime.GetComponent<RectTransform>().sizeDelta = new Vector2(firstRimeTile.GetComponent<RectTransform>().rect.width, firstRimeTile.GetComponent<RectTransform>().rect.height);

        // Gives the first hint search a full five-tick wait.
        if (!hintShown)
        {
            hintCountdown = 5;
        }
	}

    /// <summary>
    /// Loads the volume setting. A missing key is written as 1, so sound is on by default; a stored
    /// 0 turns it off, and any other value turns it on. The icon sprite is updated to match.
    /// </summary>
    public void CheckVolume()
	{
		if (PlayerPrefs.HasKey("volume_on"))
		{
			Debug.Log("volume_on found");
			if (PlayerPrefs.GetInt("volume_on") == 0)
			{
				volume_on = false;
				Debug.Log("volume_on false");
				volumeImage.sprite = VolumeOffImg;
			}
			else
			{
				volume_on = true;
				Debug.Log("volume_on true");
				volumeImage.sprite = VolumeOnImg;
			}
		}
		else
		{
			PlayerPrefs.SetInt("volume_on", 1);
			Debug.Log("volume_on not found");
			volume_on = true;
			volumeImage.sprite = VolumeOnImg;
		}
	}

    /// <summary>
    /// Applies the theme-specific text color: "cur_theme" 4, the Night sprite set, needs white text
    /// on the tiles and top boxes.
    /// </summary>
    public void SetCurrentTheme()
    {
        if (PlayerPrefs.GetInt("cur_theme") == 4)
        {
            SetWhiteText();
        }
    }

	/// <summary>
	/// Caches the tile arrays, applies the theme's sprites, and finds and hides the top boxes, then
	/// looks up the score and time texts. Start calls it after ResetValues and before the theme and
	/// volume steps.
	/// </summary>
	public void InitObjects()
    {
        // FindGameObjectsWithTag returns only active objects, so tiles inactive at this point are
        // left out of every color and hint loop.
        onsetsList = GameObject.FindGameObjectsWithTag("onset");

        rimesList = GameObject.FindGameObjectsWithTag("rime");

        // A missing "cur_theme" key reads as 0, which selects the Classic sprites.
        curTheme = PlayerPrefs.GetInt("cur_theme");

        // Every onset tile gets the same theme sprite; rime tiles are done by the next loop.
        for (int i = 0; i < onsetsList.Length; i++)
        {
            if (curTheme == 0)
            {
                onsetsList[i].GetComponent<Image>().sprite = onsetClassicImg;
            }
            if (curTheme == 1)
            {
                onsetsList[i].GetComponent<Image>().sprite = onsetBambooImg;
            }
            if (curTheme == 2)
            {
                onsetsList[i].GetComponent<Image>().sprite = onsetFutureImg;
            }
            if (curTheme == 3)
            {
                onsetsList[i].GetComponent<Image>().sprite = onsetKidsImg;
            }
            if (curTheme == 4)
            {
                onsetsList[i].GetComponent<Image>().sprite = onsetNightImg;
            }
            if (curTheme == 5)
            {
                onsetsList[i].GetComponent<Image>().sprite = onsetTechnoImg;
            }
        }
        for (int i = 0; i < rimesList.Length; i++)
        {
            if (curTheme == 0)
            {
                rimesList[i].GetComponent<Image>().sprite = rimeClassicImg;
            }
            if (curTheme == 1)
            {
                rimesList[i].GetComponent<Image>().sprite = rimeBambooImg;
            }
            if (curTheme == 2)
            {
                rimesList[i].GetComponent<Image>().sprite = rimeFutureImg;
            }
            if (curTheme == 3)
            {
                rimesList[i].GetComponent<Image>().sprite = rimeKidsImg;
            }
            if (curTheme == 4)
            {
                rimesList[i].GetComponent<Image>().sprite = rimeNightImg;
            }
            if (curTheme == 5)
            {
                rimesList[i].GetComponent<Image>().sprite = rimeTechnoImg;
            }
        }

        // header/footer
        if (curTheme == 0)
        {
            // The logo, header and footer sprites follow the same 0 to 5 theme order.
            topLogoImg.sprite = logoClassicImg;
        }
        if (curTheme == 1)
        {
            topLogoImg.sprite = logoBambooImg;
        }
        if (curTheme == 2)
        {
            topLogoImg.sprite = logoFutureImg;
        }
        if (curTheme == 3)
        {
            topLogoImg.sprite = logoKidsImg;
        }
        if (curTheme == 4)
        {
            topLogoImg.sprite = logoNightImg;
        }
        if (curTheme == 5)
        {
            topLogoImg.sprite = logoTechnoImg;
        }

        // The top boxes reuse the tile sprites so the picked tile and its top copy look the same.
        if (curTheme == 0)
        {
            topOnsetImg.sprite = onsetClassicImg;
        }
        if (curTheme == 1)
        {
            topOnsetImg.sprite = onsetBambooImg;
        }
        if (curTheme == 2)
        {
            topOnsetImg.sprite = onsetFutureImg;
        }
        if (curTheme == 3)
        {
            topOnsetImg.sprite = onsetKidsImg;
        }
        if (curTheme == 4)
        {
            topOnsetImg.sprite = onsetNightImg;
        }
        if (curTheme == 5)
        {
            topOnsetImg.sprite = onsetTechnoImg;
        }

        if (curTheme == 0)
        {
            topRimeImg.sprite = rimeClassicImg;
        }
        if (curTheme == 1)
        {
            topRimeImg.sprite = rimeBambooImg;
        }
        if (curTheme == 2)
        {
            topRimeImg.sprite = rimeFutureImg;
        }
        if (curTheme == 3)
        {
            topRimeImg.sprite = rimeKidsImg;
        }
        if (curTheme == 4)
        {
            topRimeImg.sprite = rimeNightImg;
        }
        if (curTheme == 5)
        {
            topRimeImg.sprite = rimeTechnoImg;
        }

        if (curTheme == 0)
        {
            headerImage.sprite = topClassicImg;
        }
        if (curTheme == 1)
        {
            headerImage.sprite = topBambooImg;
        }
        if (curTheme == 2)
        {
            headerImage.sprite = topFutureImg;
        }
        if (curTheme == 3)
        {
            headerImage.sprite = topKidsImg;
        }
        if (curTheme == 4)
        {
            headerImage.sprite = topNightImg;
        }
        if (curTheme == 5)
        {
            headerImage.sprite = topTechnoImg;
        }


        if (curTheme == 0)
        {
            footerImage.sprite = footerClassicImg;
        }
        if (curTheme == 1)
        {
            footerImage.sprite = footerBambooImg;
        }
        if (curTheme == 2)
        {
            footerImage.sprite = footerFutureImg;
        }
        if (curTheme == 3)
        {
            footerImage.sprite = footerKidsImg;
        }
        if (curTheme == 4)
        {
            footerImage.sprite = footerNightImg;
        }
        if (curTheme == 5)
        {
            footerImage.sprite = footerTechnoImg;
        }

        // GameObject.Find cannot see inactive objects, so the top boxes are looked up while still
        // active and only then hidden; later code reaches them through these fields.
        onsetTopObj = GameObject.Find("onset_top");
        rimeTopObj = GameObject.Find("rime_top");
        onsetTopObj.SetActive(false);
        rimeTopObj.SetActive(false);
        
        // The TextMeshPro components are cached here, though CountDown and WordMade still fetch
        // them again through the objects.
        scoreTextObj = GameObject.Find("score_text");
        timeTextObj = GameObject.Find("time_text");
        scoreText = scoreTextObj.GetComponent<TextMeshProUGUI>();
        timeText = timeTextObj.GetComponent<TextMeshProUGUI>();
	}

	/// <summary>
	/// Sets the round to its starting state. It also clears the "temp_score" and "words_made"
	/// PlayerPrefs keys.
	/// </summary>
	public void ResetValues()
	{
		// Called once from Start, so each scene load begins at score 0, level 0 and 60 seconds.
		score = 0;
		curLevel = 0;
		min_difficulty_onset = 0;
		max_difficulty_onset = 2;
		min_difficulty_rime = 0;
		max_difficulty_rime = 2;
		onsetPressed = false;
		rimePressed = false;
		hasStarted = false;
		timeLeftToStart = 3;
		pickedOnsets = new List<string>();
		pickedRimes = new List<string>();
		tempWord = "";
		wordMade = false;
		wordMadeAlpha = 0.0f;
		showFooter = false;
		hideFooter = false;
		introCountDown = 3;
		wordsMade = "";
		// Each round lasts 60 seconds before level-up bonuses.
		timeLeft = 60;
		PlayerPrefs.SetString("temp_score", "");
		PlayerPrefs.SetString("words_made", "");
	}

	/// <summary>
	/// Invoked by name one second after each word result.
	/// </summary>
	public void HideWordMadeFooter()
    {
        wordMadeFooterObj.SetActive(false);
    }

	/// <summary>
	/// Checks the word formed by the two top texts and applies the result. A valid word adds the
	/// two tile values, may raise the level and pay the speed/spell bonus, and rotates each unheld
	/// tile; a word not in the list costs 2 points and releases both holds. Afterwards unheld sides
	/// are unpressed and uncolored, all hint marks are cleared, and free mode may end the round.
	/// </summary>
	public void WordMade()
	{
		// Built from the top box texts, which were copied from the tiles when they were picked.
		tempWord = topOnsetText.text + topRimeText.text;
        if (wordList.fullWordList.Contains(tempWord))
        {
            // For example, a two-point onset and a one-point rime give tempScoreVal 3.
            tempScoreVal = int.Parse(topOnsetValText.text) + int.Parse(topRimeValText.text);

            score += tempScoreVal;


            // free version stop
            if (PlayerPrefs.GetInt("free_mode") == 1 || PlayerPrefs.GetInt("pro_themes") == 0)
            {
                // This block opens the limit dialog when "free_mode" is 1 or "pro_themes" is 0, a
                // missing key counting as 0. The round ends only when the dialog's Okay button
                // runs GameOver, e.g. at score 99 + 3 = 102.
                if (score > 100)
                {
                    NativeDialog.OpenDialog("Score Limit Reached", "To play past 100 points, unlock themes and more, buy speed-spell Pro!",
                        "Okay", () => {
                            Debug.Log("Cancel Button pressed");
                            GameOver();
                        });
                }
            }

            // Updates the score text before the level checks below.
            scoreTextObj.GetComponent<TextMeshProUGUI>().text = score.ToString();

            // Footer text such as "cat +3", hidden again one second later.
            wordMadeFooterObj.GetComponent<TextMeshProUGUI>().text = tempWord + " +" + tempScoreVal.ToString();
            wordMadeFooterObj.SetActive(true);
            Invoke("HideWordMadeFooter", 1f);

            // level up
            if (score >= 50 && curLevel == 0)
            {
                // Only one level can be gained per word because the checks are chained with
                // else-if. From 48 at level 0, a three-point word gives 51 and level 1. From 98, a
                // five-point word gives 103 but still only level 1; level 2 comes with the next
                // correct word.
                showVFX();

                curLevel = 1;
                // Each level-up adds 30 seconds, e.g. 20 left becomes 50.
                timeLeft += 30;
                timeTextObj.GetComponent<TextMeshProUGUI>().text = timeLeft.ToString();

                pickedLevel = wordList.level1;
                // change sound
                if (curTheme == 0)
                {
                    // The theme picks a clip first; the "cur_sound" chain below can replace it.
                    levelSound.clip = levelUpClassic;
                }
                if (curTheme == 1)
                {
                    levelSound.clip = levelUpBamboo;
                }
                if (curTheme == 2)
                {
                    levelSound.clip = levelUpFuture;
                }
                if (curTheme == 3)
                {
                    levelSound.clip = levelUpKids;
                }
                if (curTheme == 4)
                {
                    levelSound.clip = levelUpNight;
                }
                if (curTheme == 5)
                {
                    levelSound.clip = levelUpTechno;
                }
                // override
                if (PlayerPrefs.GetInt("cur_sound") == 0)
                {
                    // GetInt returns 0 for a missing key, so without a saved "cur_sound" the
                    // Classic clip is always used, whatever the theme.
                    levelSound.clip = levelUpClassic;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 1)
                {
                    levelSound.clip = levelUpBamboo;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 2)
                {
                    levelSound.clip = levelUpFuture;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 3)
                {
                    levelSound.clip = levelUpKids;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 4)
                {
                    levelSound.clip = levelUpNight;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 5)
                {
                    levelSound.clip = levelUpTechno;
                }
                // The level-up clip is skipped when volume is off; the score and time changes
                // still apply.
                if (volume_on)
                {
                    levelSound.Play();
                }
            }
            else if (score >= 100 && curLevel == 1)
            {
                // Second threshold: at 100 points with curLevel 1 the round moves to level 2, adds
                // 30 seconds and plays the level-up sound.
                showVFX();

                curLevel = 2;
                pickedLevel = wordList.level2;
                timeLeft += 30;
                timeTextObj.GetComponent<TextMeshProUGUI>().text = timeLeft.ToString();

                pickedLevel = wordList.level1;
                // change sound
                if (curTheme == 0)
                {
                    levelSound.clip = levelUpClassic;
                }
                if (curTheme == 1)
                {
                    levelSound.clip = levelUpBamboo;
                }
                if (curTheme == 2)
                {
                    levelSound.clip = levelUpFuture;
                }
                if (curTheme == 3)
                {
                    levelSound.clip = levelUpKids;
                }
                if (curTheme == 4)
                {
                    levelSound.clip = levelUpNight;
                }
                if (curTheme == 5)
                {
                    levelSound.clip = levelUpTechno;
                }
                // override
                if (PlayerPrefs.GetInt("cur_sound") == 0)
                {
                    levelSound.clip = levelUpClassic;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 1)
                {
                    levelSound.clip = levelUpBamboo;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 2)
                {
                    levelSound.clip = levelUpFuture;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 3)
                {
                    levelSound.clip = levelUpKids;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 4)
                {
                    levelSound.clip = levelUpNight;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 5)
                {
                    levelSound.clip = levelUpTechno;
                }
                if (volume_on)
                {
                    levelSound.Play();
                }
            }
            else if (score >= 150 && curLevel == 2)
            {
                // Third threshold: 150 points at level 2 gives level 3, the last step that changes
                // which replacement rules apply.
                showVFX();

                curLevel = 3;
                pickedLevel = wordList.level3;
                timeLeft += 30;
                timeTextObj.GetComponent<TextMeshProUGUI>().text = timeLeft.ToString();

                pickedLevel = wordList.level1;
                // change sound
                if (curTheme == 0)
                {
                    levelSound.clip = levelUpClassic;
                }
                if (curTheme == 1)
                {
                    levelSound.clip = levelUpBamboo;
                }
                if (curTheme == 2)
                {
                    levelSound.clip = levelUpFuture;
                }
                if (curTheme == 3)
                {
                    levelSound.clip = levelUpKids;
                }
                if (curTheme == 4)
                {
                    levelSound.clip = levelUpNight;
                }
                if (curTheme == 5)
                {
                    levelSound.clip = levelUpTechno;
                }
                // override
                if (PlayerPrefs.GetInt("cur_sound") == 0)
                {
                    levelSound.clip = levelUpClassic;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 1)
                {
                    levelSound.clip = levelUpBamboo;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 2)
                {
                    levelSound.clip = levelUpFuture;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 3)
                {
                    levelSound.clip = levelUpKids;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 4)
                {
                    levelSound.clip = levelUpNight;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 5)
                {
                    levelSound.clip = levelUpTechno;
                }
                if (volume_on)
                {
                    levelSound.Play();
                }
            }
            else if (score >= 200 && curLevel == 3)
            {
                // Fourth threshold: 200 points at level 3 gives level 4; the effect is shown twice
                // in a row.
                showVFX();
                showVFX();

                curLevel = 4;
                pickedLevel = wordList.level4;
                timeLeft += 30;
                timeTextObj.GetComponent<TextMeshProUGUI>().text = timeLeft.ToString();

                pickedLevel = wordList.level1;
                // change sound
                if (curTheme == 0)
                {
                    levelSound.clip = levelUpClassic;
                }
                if (curTheme == 1)
                {
                    levelSound.clip = levelUpBamboo;
                }
                if (curTheme == 2)
                {
                    levelSound.clip = levelUpFuture;
                }
                if (curTheme == 3)
                {
                    levelSound.clip = levelUpKids;
                }
                if (curTheme == 4)
                {
                    levelSound.clip = levelUpNight;
                }
                if (curTheme == 5)
                {
                    levelSound.clip = levelUpTechno;
                }
                // override
                if (PlayerPrefs.GetInt("cur_sound") == 0)
                {
                    levelSound.clip = levelUpClassic;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 1)
                {
                    levelSound.clip = levelUpBamboo;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 2)
                {
                    levelSound.clip = levelUpFuture;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 3)
                {
                    levelSound.clip = levelUpKids;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 4)
                {
                    levelSound.clip = levelUpNight;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 5)
                {
                    levelSound.clip = levelUpTechno;
                }
                if (volume_on)
                {
                    levelSound.Play();
                }
            }

            // word made
            Debug.Log("Word Made: " + tempWord);
            // Counted before the test below, so the first word reads 1 and the sixth reads 6.
            wordsMadeNum++;

            // Appends only words one to five unless "pro_themes" is non-zero; from the sixth word
            // on, free play stops growing the list.
            if (wordsMadeNum < 6 || PlayerPrefs.GetInt("pro_themes") != 0)
            {
                wordsMade += tempWord + ", ";
            }

            // speed spell check
            if (wordsMade.Contains("speed") && wordsMade.Contains("spell") && !speedSpellMade)
            {
                // Pays once when the recorded words contain both "speed" and "spell" as text, e.g.
                // after "spell, speed, ". The check only sees words that were appended above, and
                // the bonus uses the level-up clip and effect.
                showVFX();
                // change sound
                if (curTheme == 0)
                {
                    levelSound.clip = levelUpClassic;
                }
                if (curTheme == 1)
                {
                    levelSound.clip = levelUpBamboo;
                }
                if (curTheme == 2)
                {
                    levelSound.clip = levelUpFuture;
                }
                if (curTheme == 3)
                {
                    levelSound.clip = levelUpKids;
                }
                if (curTheme == 4)
                {
                    levelSound.clip = levelUpNight;
                }
                if (curTheme == 5)
                {
                    levelSound.clip = levelUpTechno;
                }
                // override
                if (PlayerPrefs.GetInt("cur_sound") == 0)
                {
                    levelSound.clip = levelUpClassic;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 1)
                {
                    levelSound.clip = levelUpBamboo;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 2)
                {
                    levelSound.clip = levelUpFuture;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 3)
                {
                    levelSound.clip = levelUpKids;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 4)
                {
                    levelSound.clip = levelUpNight;
                }
                if (PlayerPrefs.GetInt("cur_sound") == 5)
                {
                    levelSound.clip = levelUpTechno;
                }
                if (volume_on)
                {
                    levelSound.Play();
                }

                // The 24 bonus points are added after the level checks, so they count toward a
                // level only on the next correct word.
                score += 24;
                scoreTextObj.GetComponent<TextMeshProUGUI>().text = score.ToString();
                speedSpellMade = true;
            }

            
            // Hides the top boxes of unheld sides one second later.
            Invoke("HideTop", 1f);
            // Picks the success clip by theme, then lets "cur_sound" override it as for the
            // level-up clip.
            if (curTheme == 0)
            {
                gameSound.clip = wordMadeClassic;
            }
            if (curTheme == 1)
            {
                gameSound.clip = wordMadeBamboo;
            }
            if (curTheme == 2)
            {
                gameSound.clip = wordMadeFuture;
            }
            if (curTheme == 3)
            {
                gameSound.clip = wordMadeKids;
            }
            if (curTheme == 4)
            {
                gameSound.clip = wordMadeNight;
            }
            if (curTheme == 5)
            {
                gameSound.clip = wordMadeTechno;
            }
            // override
            if (PlayerPrefs.GetInt("cur_sound") == 0)
            {
                gameSound.clip = wordMadeClassic;
            }
            if (PlayerPrefs.GetInt("cur_sound") == 1)
            {
                gameSound.clip = wordMadeBamboo;
            }
            if (PlayerPrefs.GetInt("cur_sound") == 2)
            {
                gameSound.clip = wordMadeFuture;
            }
            if (PlayerPrefs.GetInt("cur_sound") == 3)
            {
                gameSound.clip = wordMadeKids;
            }
            if (PlayerPrefs.GetInt("cur_sound") == 4)
            {
                gameSound.clip = wordMadeNight;
            }
            if (PlayerPrefs.GetInt("cur_sound") == 5)
            {
                gameSound.clip = wordMadeTechno;
            }
            if (volume_on)
            {
                gameSound.Play();
            }

            // rotate properly
            if (!onsetHeld)
            {
                // Only unheld tiles are rotated and later replaced; a held tile keeps its text for
                // the next word.
                RotateOnset();
            }
            if (!rimeHeld)
            {
                RotateRime();
            }


        }
        else // word failed
        {
            // A failed word costs 2 points with no lower limit, e.g. 1 becomes -1.
            score -= 2;
            scoreTextObj.GetComponent<TextMeshProUGUI>().text = score.ToString();
            // Failure releases both holds, so the cleanup below unpresses and uncolors both sides.
            onsetHeld = false;
            rimeHeld = false;
            onsetHeldObj = null;
            rimeHeldObj = null;

            // Failure uses the same one-second top-box hide and the same theme-then-"cur_sound"
            // clip choice as success, with the "not made" clips.
            Invoke("HideTop", 1f);
            if (curTheme == 0)
            {
                gameSound.clip = wordNotMadeClassic;
            }
            if (curTheme == 1)
            {
                gameSound.clip = wordNotMadeBamboo;
            }
            if (curTheme == 2)
            {
                gameSound.clip = wordNotMadeFuture;
            }
            if (curTheme == 3)
            {
                gameSound.clip = wordNotMadeKids;
            }
            if (curTheme == 4)
            {
                gameSound.clip = wordNotMadeNight;
            }
            if (curTheme == 5)
            {
                gameSound.clip = wordNotMadeTechno;
            }
            // override
            if (PlayerPrefs.GetInt("cur_sound") == 0)
            {
                gameSound.clip = wordNotMadeClassic;
            }
            if (PlayerPrefs.GetInt("cur_sound") == 1)
            {
                gameSound.clip = wordNotMadeBamboo;
            }
            if (PlayerPrefs.GetInt("cur_sound") == 2)
            {
                gameSound.clip = wordNotMadeFuture;
            }
            if (PlayerPrefs.GetInt("cur_sound") == 3)
            {
                gameSound.clip = wordNotMadeKids;
            }
            if (PlayerPrefs.GetInt("cur_sound") == 4)
            {
                gameSound.clip = wordNotMadeNight;
            }
            if (PlayerPrefs.GetInt("cur_sound") == 5)
            {
                gameSound.clip = wordNotMadeTechno;
            }
            if (volume_on)
            {
                gameSound.Play();
            }

            // The footer shows only the penalty, not the rejected word.
            wordMadeFooterObj.GetComponent<TextMeshProUGUI>().text = "-2";
            wordMadeFooterObj.SetActive(true);
            Invoke("HideWordMadeFooter", 1f);
            Debug.Log("Word Failed: " + tempWord);
        }

        // An unheld onset side is unpressed and its tiles go back to full color, with the alpha
        // taken from the top box; hintShown is cleared here, inside the loop.
        if (!onsetHeld)
        {
            onsetPressed = false;
            Color tempColor = onsetTopObj.GetComponent<Image>().color;
            tempColor.r = 1;
            tempColor.g = 1;
            tempColor.b = 1;

			for (int i = 0; i < onsetsList.Length; i++)
			{
				onsetsList[i].GetComponent<Image>().color = tempColor;
                onsetsList[i].GetComponent<OnsetObject>().isHint = false;
                hintShown = false;
            }
        }

        // Hint marks are cleared on every tile of both sides, whether or not a side is held.
        for (int i = 0; i < onsetsList.Length; i++)
        {
            onsetsList[i].GetComponent<OnsetObject>().isHint = false;
        }

        for (int i = 0; i < rimesList.Length; i++)
        {
            rimesList[i].GetComponent<RimeObject>().isHint = false;
        }

        // Same cleanup for an unheld rime side; a held rime keeps its pressed flag and tint.
        if (!rimeHeld)
		{
			rimePressed = false;
			Color tempColor = rimeTopObj.GetComponent<Image>().color;
			tempColor.r = 1;
			tempColor.g = 1;
			tempColor.b = 1;

			for (int i = 0; i < rimesList.Length; i++)
			{
				rimesList[i].GetComponent<Image>().color = tempColor;
                rimesList[i].GetComponent<RimeObject>().isHint = false;
                hintShown = false;
            }
		}

        // If the hint was cleared above, the next search waits a full five ticks.
        if (!hintShown)
        {
            hintCountdown = 5;
        }

        // free version stop
        if (score > 100 && freeMode)
        {
            // In free mode the round ends as soon as the score passes 100. GameOver runs at once
            // below, and when Okay later calls it again, the gameOverLoaded guard makes that call
            // return immediately.
            NativeDialog.OpenDialog("Score Limit Reached", "To play past 100 points, unlock themes and more, buy speed-spell Pro!",
                "Okay", () => {
                    Debug.Log("Cancel Button pressed");
                    GameOver();
                });
            GameOver();
        }
	}

	/// <summary>
	/// Leaves the round for the "Menu" scene without saving the score.
	/// </summary>
	public void GoHome()
	{
		SceneManager.LoadScene("Menu");
	}

	/// <summary>
	/// Stores the score and the list of words under "temp_score" and "words_made" before loading
	/// the Game Over scene. It runs once: a later call, such as a score-limit dialog's Okay pressed
	/// after the scene has loaded, does nothing.
	/// </summary>
	public void GameOver()
    {
        if (gameOverLoaded)
        {
            return;
        }
        gameOverLoaded = true;
        // Stores the score as text, e.g. "57", and the word list in its ", "-separated form.
        PlayerPrefs.SetString("temp_score", score.ToString());
        PlayerPrefs.SetString("words_made", wordsMade);
        SceneManager.LoadScene("Game Over");
    }

	// Update is called once per frame
	void Update()
    {
        // Every frame this lays out the overlays and top boxes from a reference tile, runs the
        // rainbow fade, expires a hint whose timer has reached 0, sets the grid constraint counts,
        // and swaps tile text when a rotation is halfway. Reference tiles are looked up by name
        // each frame, so they must stay active.
        GameObject scaleOnset = GameObject.Find("onset_2");
        GameObject scaleRime = GameObject.Find("rime_1");

        // larger - portrait
        if (Screen.width < Screen.height)
        {
            // Portrait uses onset_2 as the onset reference and landscape uses onset_3; rime_1 is
            // the rime reference in both.
            scaleOnset = GameObject.Find("onset_2");
            scaleRime = GameObject.Find("rime_1");
        }
        // smaller - landscape
        else
        {
            scaleOnset = GameObject.Find("onset_3");
            scaleRime = GameObject.Find("rime_1");
        }

        // The helper boxes take the reference tiles' current width and height.
        box1.GetComponent<RectTransform>().sizeDelta = new Vector2(scaleOnset.GetComponent<RectTransform>().rect.width, scaleOnset.GetComponent<RectTransform>().rect.height);
        box2.GetComponent<RectTransform>().sizeDelta = new Vector2(scaleRime.GetComponent<RectTransform>().rect.width, scaleRime.GetComponent<RectTransform>().rect.height);

        // The boxes line up horizontally with the reference tile and vertically with the top
        // boxes.
        box1.GetComponent<RectTransform>().position = new Vector2(scaleOnset.GetComponent<RectTransform>().position.x, onsetTopObj.GetComponent<RectTransform>().position.y);
        box2.GetComponent<RectTransform>().position = new Vector2(scaleRime.GetComponent<RectTransform>().position.x, rimeTopObj.GetComponent<RectTransform>().position.y);

        // Keeps the rainbow overlays the same size as the tiles as the layout changes.
        rainbowOnset.GetComponent<RectTransform>().sizeDelta = new Vector2(scaleOnset.GetComponent<RectTransform>().rect.width, scaleOnset.GetComponent<RectTransform>().rect.height);
        rainbowRime.GetComponent<RectTransform>().sizeDelta = new Vector2(scaleRime.GetComponent<RectTransform>().rect.width, scaleRime.GetComponent<RectTransform>().rect.height);


        // top menu position
        onsetTopObj.GetComponent<RectTransform>().position = new Vector2(scaleOnset.GetComponent<RectTransform>().position.x, onsetTopObj.GetComponent<RectTransform>().position.y);
        // Only the x position follows the tile; each top box keeps its own y.
        rimeTopObj.GetComponent<RectTransform>().position = new Vector2(scaleRime.GetComponent<RectTransform>().position.x, rimeTopObj.GetComponent<RectTransform>().position.y);

        // size of menus
        onsetTopObj.GetComponent<RectTransform>().sizeDelta = new Vector2(scaleOnset.GetComponent<RectTransform>().rect.width, scaleOnset.GetComponent<RectTransform>().rect.height);
        // The top boxes are resized to match the tiles as well.
        rimeTopObj.GetComponent<RectTransform>().sizeDelta = new Vector2(scaleRime.GetComponent<RectTransform>().rect.width, scaleRime.GetComponent<RectTransform>().rect.height);

        // anim
        if (rainbowFadeIn && !rainbowFadeOut)
        {
            // Fades in by 0.05 per frame until 0.8, about 16 frames from 0. The step is per frame,
            // not per second, so the speed follows the frame rate.
            if (rainbowAlpha < 0.8f)
            {
                rainbowAlpha += 0.05f;
                Color alpha = rainbowOnset.GetComponent<Image>().color;
                alpha.a = rainbowAlpha;
                rainbowOnset.GetComponent<Image>().color = alpha;
                rainbowRime.GetComponent<Image>().color = alpha;
            }
            else
            {
                rainbowFadeIn = false;
            }
        }

        // Fade-out runs only while no fade-in is active; the two flags are set opposite each other
        // further down.
        if (rainbowFadeOut && !rainbowFadeIn)
        {
            // The fade-out goes down to 0, so the overlays end fully transparent. They are not
            // deactivated here.
            if (rainbowAlpha > 0f)
            {
                rainbowAlpha = Math.Max(0f, rainbowAlpha - 0.05f);
                Color alpha = rainbowOnset.GetComponent<Image>().color;
                alpha.a = rainbowAlpha;
                rainbowOnset.GetComponent<Image>().color = alpha;
                rainbowRime.GetComponent<Image>().color = alpha;
            }
            else
            {
                rainbowFadeOut = false;
            }
        }

        // CountDown has lowered the shown-timer to 0, so the hint expires: all marks are cleared
        // and hintShown goes false.
        if (hintShownTimer == 0 && hintShown)
        {
            for (int i = 0; i < onsetsList.Length; i++)
            {
                onsetsList[i].GetComponent<OnsetObject>().isHint = false;
            }
            for (int i = 0; i < rimesList.Length; i++)
            {
                rimesList[i].GetComponent<RimeObject>().isHint = false;
            }

            hintShown = false;
            // The next search comes after 3 ticks instead of the usual 5, and the shown-timer is
            // ready for that hint.
            hintCountdown = 3;
            hintShownTimer = 3;
        }

        // While a hint is up, the overlays are active and fading in; they stay active afterwards
        // and only fade to transparent.
        if (hintShown)
        {
            rainbowFadeOut = false;
            rainbowFadeIn = true;
            rainbowOnset.SetActive(true);
            rainbowRime.SetActive(true);
        }

        // Without a hint the overlays fade out toward alpha 0.
        if (!hintShown)
        {
            rainbowFadeOut = true;
            rainbowFadeIn = false;
           
        }

        // portrait mode
        if (Screen.width < Screen.height)
        {
            // Two columns in portrait and three in landscape, set every frame so rotating the
            // screen takes effect at once.
            onsetGrid.constraintCount = 2;
            rimeGrid.constraintCount = 2;
        }
        // landscape
        else
        {
            onsetGrid.constraintCount = 3;
            rimeGrid.constraintCount = 3;
        }

        // The animation's flag is cleared first so the swap runs only once per rotation.
        if (gameAnimations.arrivedHalfway)
        {
            gameAnimations.arrivedHalfway = false;
            // replace
            if (!onsetHeld)
            {
                // Text is replaced only on unheld sides, and it must happen before the picked
                // references are cleared below, because both replace methods find their target
                // tile through them.
                ReplaceOnset();
            }
            if (!rimeHeld)
            {
                ReplaceRime();
            }

            // Lets GameAnimations complete the turn with the new text already in place.
            gameAnimations.finishRotate();
            // Forgetting the picked tiles makes the next tap on any tile a fresh first pick.
            onsetPickedObj = null;
            rimePickedObj = null;
        }
    }

    /// <summary>
    /// Flips the volume based on the stored "volume_on" key, not on the field. A stored 0 turns
    /// sound on; any other value turns it off, and the icon changes to match.
    /// </summary>
    public void ToggleVolume()
	{
		if(PlayerPrefs.GetInt("volume_on") == 0)
		{
			volume_on = true;
			PlayerPrefs.SetInt("volume_on", 1);
			Debug.Log("volume_on true");
			volumeImage.sprite = VolumeOnImg;
		}
		else
		{
			volume_on = false;
			PlayerPrefs.SetInt("volume_on", 0);
			Debug.Log("volume_on false");
			volumeImage.sprite = VolumeOffImg;
		}
	}
}
