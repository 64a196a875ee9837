/*
 * Drives the game's screen flow from one scene-wide controller. Each public screen method (main
 * menu, wrestler selection, tournament, campaign, daily challenge, in-app store) switches a fixed
 * set of UI and scene objects on or off, sets currentstate and gamemode, and swaps the background
 * clip. Choices are kept in PlayerPrefs ("selectedplayer", "EnemySelected", "CampaignEnemy",
 * "SelectedLevel") and read back as indexes into parallel GameObject arrays, so every array must
 * list wrestlers or levels in the same order. A fight runs as a timed Invoke chain from
 * playerdance through four cutscenes to Matchstart, and LevelComplete or LevelFailed closes it.
 * The static mms field lets other scripts reach this instance.
 */
using UnityEngine;

public class MatchManagerScript : MonoBehaviour {
	public enum GameMode{
		None,
		Tournment,
		Campaign,
		DailyChallenge,
	}
	public GameObject videomanager;
	public GameObject cutscene1;
	public GameObject donthaveenoughcoins;
	public GameObject cutscene2;
	public GameObject cutscene3;
	public GameObject cutscene4;
	public GameObject match;
	public GameObject CF ;
	public GameObject healthbars;
	public GameObject WinText;
	public GameObject Losetext;
	public GameObject LevelCompleteUI;
	public GameObject crossads;
	public GameObject settings;
	public GameObject Inapps ;
	public GameObject gamemanager;
	public GameObject DailyChallengeUI ;





	//audiosources;
	public AudioSource bellaudiosource;
	public AudioClip bellsound ;
	public AudioClip mainMenusound;
	public AudioClip wrestlerselectionsound;
	public AudioClip gameplaysound ;

	public GameObject playerobject;
	public GameObject Enemyobject;

	public GameObject BGM;


	//mainmenu;
	public GameObject camerawrestler;
	public GameObject dustparticles;
	public GameObject MainMenuUI;
	public GameObject Wrestlerselect ;
	public GameObject WrestlerSelectionUI;
	public GameObject WSUI;
	public GameObject LevelSelection;
	public GameObject LevelSelectionUI;
	public GameObject CampaignSelection;
	public GameObject CampaignSelectionUI;
	public GameObject Campaigncamera ;

	/// <summary>
	/// Wrestlers, Playstats and pricesUI are parallel: one entry per wrestler, all addressed by the
	/// same index (fighterscount or the saved selectedplayer).
	/// </summary>
	public GameObject[] Wrestlers ;
	public GameObject[] Playstats;
	public GameObject[] pricesUI;
	public GameObject[] LevelUI;
	public GameObject[] GamePlayObjects;
	public GameObject[] playerentrance;
	public GameObject[] playerwalking;
	public GameObject[] enemyentrance;
	public GameObject[] enemywalking;
	public GameObject[] LevelResultplayer ;
	public GameObject[] LevelResultEnemy;
	public GameObject[] Playercampaignwrestlers;
	public GameObject[] Enemycampaignwrestlers;
	public GameObject[] PlayercampaignwrestlersBoards;
	public GameObject[] EnemycampaignwrestlersBoards;
	public GameObject CameraControl, chair,ladder,LRplayer,LREnemy;

	/// <summary>
	/// playercost is indexed by a card's fighterno and levelcoins by the saved SelectedLevel, so
	/// each needs an entry for every wrestler or level that can be chosen.
	/// </summary>
	public int[] playercost;
	public int[] levelcoins;




	public GameObject playerpos ,enemypos;
	/// <summary>
	/// Static so PlayerSelection cards can read and set them: fighterscount is the wrestler being
	/// previewed, which can differ from the saved selectedplayer, and levelcount is the panel shown
	/// in LevelUI.
	/// </summary>
	public static int fighterscount, levelcount;

	/// <summary>
	/// Taken from the BGM object in Start; index 0 carries the screen music and index 1 is enabled
	/// only by playerdance, so BGM needs at least two AudioSource components.
	/// </summary>
	private AudioSource [] audiosources;

	/// <summary>
	/// Assigned in Start, so it is null for any script that reads it before this component has
	/// started.
	/// </summary>
	public static MatchManagerScript mms;



	public string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";

	public enum CurrentState
	{
		menu,
		playerselection,
		levelselection,
		gameplay,
		campaignselection,
		DailychallenegeSelection,
	}

	public CurrentState currentstate;

	public GameMode gamemode ;

	string levelname ;

	public GameObject loading ,moregamesindcator;


	// Use this for initialization
	void Start () {
		moregamesindcator.SetActive(true);

		// Every cutscene step and loading delay here uses Invoke, which counts scaled time and
		// would never fire at a time scale of zero.
		Time.timeScale = 1;
		donthaveenoughcoins.SetActive (false);


		//Settin Game to Menu;
		currentstate = CurrentState.menu;
		gamemode = GameMode.None;
				//Setmatch Manager Script As static;
			mms = this;
		// Must be fetched before MainMenu runs, since MainMenu plays through audiosources[0] and
		// disables audiosources[1].
		audiosources = BGM.GetComponents<AudioSource>();

		//Inital Setup;
		MainMenu ();

		playerselected ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Returns to the main menu layout: hides overlays, cutscenes and selection screens, shows the
	/// menu UI with the saved wrestler on the stage camera, and restarts the menu music.
	/// </summary>
	public void MainMenu()
	{
		settings.SetActive (false);
		loading.SetActive (false);
		DailyChallengeUI.SetActive (false);
		Inapps.SetActive (false);
		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (false);
		currentstate = CurrentState.menu;
		// Shows the wrestler saved under selectedplayer, not the one last previewed.
		playerselected ();
		audiosources [0].clip = mainMenusound;
		audiosources [0].Play ();
		audiosources [1].enabled = false;

		MainMenuUI.SetActive (true);
		crossads.SetActive (true);
		Wrestlerselect.SetActive (true);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (true);
		camerawrestler.SetActive (true
			);
		WSUI.SetActive (false); 
		videomanager.SetActive (true);
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		healthbars.SetActive (false);
		LevelCompleteUI.SetActive (false);
		CampaignSelection.SetActive (false
			);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (false);

	}
	/// <summary>
	/// Opens the wrestler picker; the preview starts at fighterscount, which keeps its value from
	/// the previous visit.
	/// </summary>
	public void WrestlerSelection()
	{
		settings.SetActive (false);
		loading.SetActive (false);
		Inapps.SetActive (false);

		currentstate = CurrentState.playerselection;
		DailyChallengeUI.SetActive (false);
		audiosources [0].clip = wrestlerselectionsound;
		audiosources [0].Play ();
		audiosources [1].enabled = false;
		playerselection();

		MainMenuUI.SetActive(false);
		crossads.SetActive (false);
		healthbars.SetActive (false);
		Wrestlerselect.SetActive (true);
		WrestlerSelectionUI.SetActive (true); 
		dustparticles.SetActive (true);
		camerawrestler.SetActive (true);
		WSUI.SetActive (true); 
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		LevelCompleteUI.SetActive (false);
		CampaignSelection.SetActive (false);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (false);
		videomanager.SetActive (true);
	}
	/// <summary>
	/// Sets tournament mode and shows level selection; the level panel itself is picked later
	/// through chooselevel.
	/// </summary>
	public void Tournment()
	{
		settings.SetActive (false);
		loading.SetActive (false);
		Inapps.SetActive (false);
		LevelCompleteUI.SetActive (false);
		gamemode = GameMode.Tournment;
		currentstate = CurrentState.levelselection;
		DailyChallengeUI.SetActive (false);
		audiosources [0].clip = wrestlerselectionsound;
		audiosources [0].Play ();
		audiosources [1].enabled = false;

		MainMenuUI.SetActive(false);
		crossads.SetActive (false);
		Wrestlerselect.SetActive (false);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (false);
		camerawrestler.SetActive (false);
		WSUI.SetActive (false); 
		LevelSelection.SetActive (true);
		LevelSelectionUI.SetActive (true);
		CampaignSelection.SetActive (false);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (false);
		videomanager.SetActive (false);
	}
	public void Campaign()
	{
		DailyChallengeUI.SetActive (false);
		settings.SetActive (false);
		loading.SetActive (false);
		Inapps.SetActive (false);
		gamemode = GameMode.Campaign;
		currentstate = CurrentState.campaignselection;
		PlayerCampaigns ();
		enemycampaign ();
		audiosources [0].clip = wrestlerselectionsound;
		audiosources [0].Play ();
		audiosources [1].enabled = false;

		MainMenuUI.SetActive(false);
		crossads.SetActive (false);
		Wrestlerselect.SetActive (false);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (false);
		camerawrestler.SetActive (false);
		WSUI.SetActive (false); 
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		CampaignSelection.SetActive (true);
		CampaignSelectionUI.SetActive (true);
		Campaigncamera.SetActive (true);
		videomanager.SetActive (false);



	}
	/// <summary>
	/// Reuses the campaign selection scene but shows DailyChallengeUI in place of
	/// CampaignSelectionUI.
	/// </summary>
	public void DailyChallenge()
	{
		DailyChallengeUI.SetActive (true);
		settings.SetActive (false);
		loading.SetActive (false);
		Inapps.SetActive (false);
		// Set ahead of enemycampaign, which rerolls the opponent only once gamemode is
		// DailyChallenge; in Campaign the stored CampaignEnemy is kept.
		gamemode = GameMode.DailyChallenge;
		currentstate = CurrentState.DailychallenegeSelection;
		PlayerCampaigns ();
		enemycampaign ();
		audiosources [0].clip = wrestlerselectionsound;
		audiosources [0].Play ();
		audiosources [1].enabled = false;

		MainMenuUI.SetActive(false);
		crossads.SetActive (false);
		Wrestlerselect.SetActive (false);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (false);
		camerawrestler.SetActive (false);
		WSUI.SetActive (false); 
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		CampaignSelection.SetActive (true);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (true);
		videomanager.SetActive (false);



	}
	/// <summary>
	/// Shows the in-app store alone and resets mode and state to the menu; continueButton also
	/// lands here after a match.
	/// </summary>
	public void InApp()
	{
		DailyChallengeUI.SetActive (false);
		settings.SetActive (false);
		loading.SetActive (false);
		Inapps.SetActive (true);
		LevelCompleteUI.SetActive (false);
		gamemode = GameMode.None;
		currentstate = CurrentState.menu;
		MainMenuUI.SetActive(false);
		crossads.SetActive (false);
		Wrestlerselect.SetActive (false);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (false);
		camerawrestler.SetActive (false);
		WSUI.SetActive (false); 
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		CampaignSelection.SetActive (false);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (false);
		videomanager.SetActive (false);
	}
	/// <summary>
	/// Starts a fight: expects selectedplayer and EnemySelected to be saved, sets up both fighters'
	/// models, entrances and result boards, then plays the cutscene chain that ends in Matchstart.
	/// </summary>
	public void playerdance()
	{
		videomanager.SetActive (false);
		DailyChallengeUI.SetActive (false);
		// Held at 10 through the cutscenes; gamemanagersetup replaces it with 3 to 5 ten seconds
		// after the match begins.
		gamemanager.GetComponent<GameManager> ().MaxTicketTimer = 10;
		settings.SetActive (false);
		Inapps.SetActive (false);
		CameraControl.GetComponent<FreeCameraLook> ().enabled = true;
		CameraControl.GetComponent<rotatearound> ().enabled = false;
		Playerentranceenabled();
		Enemyentranceenabled ();
		LevelResultPlayers ();
		LRplayer.GetComponent<TweenPosition> ().enabled = true;
		LREnemy.GetComponent<TweenPosition> ().enabled = true;

		playerobject.GetComponent<PlayerSelected>().playerEnabled();
		playerobject.GetComponent<CharacterMovement>().matchover = true;
		Enemyobject.GetComponent<EnemySelected> ().EnemyEnabled ();
		currentstate = CurrentState.gameplay;

		audiosources [0].clip = gameplaysound;
		audiosources [0].Play ();
		audiosources [1].enabled = true;

		MainMenuUI.SetActive(false);
		crossads.SetActive (false);
		Wrestlerselect.SetActive (false);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (false);
		camerawrestler.SetActive (false);
		WSUI.SetActive (false); 
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		CampaignSelection.SetActive (false);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (false);


		Gameplayobjectenabled();

		RenderSettings.fog = false;

		cutscene1.SetActive (true);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (false);
		CF.SetActive (false);
		healthbars.SetActive (false);

		playerobject.transform.position = playerpos.transform.position;
		Enemyobject.transform.position= enemypos.transform.position;
		// The Invoke delays chain as 3 + 5 + 3 + 5 seconds, so Matchstart runs 16 seconds after
		// this call.
		Invoke ("playerwalk", 3);
	}
	void playerwalk()
	{
		DailyChallengeUI.SetActive (false);
		cutscene1.SetActive (false);
		cutscene2.SetActive (true);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (false);
		CF.SetActive (false);
		healthbars.SetActive (false);
		Invoke ("opponentdance", 5);
	}
	void opponentdance()
	{
		DailyChallengeUI.SetActive (false);
		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (true);
		cutscene4.SetActive (false);
		match.SetActive (false);
		CF.SetActive (false);
		healthbars.SetActive (false);
		Invoke ("opponentwalk", 3);

	}
	void opponentwalk()
	{
		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (true);
		match.SetActive (false);
		CF.SetActive (false);
		healthbars.SetActive (false);
		Invoke ("Matchstart", 5);
	}
	/// <summary>
	/// Opens the fight: props are respawned, the match view and health bars appear, and the bell
	/// plays over background music lowered to 0.2.
	/// </summary>
	void Matchstart()
	{
		Tools ();
		Invoke ("gamemanagersetup", 10);
		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (true);
		CF.SetActive (true);
		healthbars.SetActive (true);
		//audio; 
		AudioSource[] BGMac = BGM.GetComponents<AudioSource>();
			BGMac[
				0].volume=0.2f;
		BGMac[1].volume=0.2f;
		bellaudiosource.clip = bellsound;
		bellaudiosource.Play ();

		Invoke ("restartsound", 3);
	}
	void restartsound()
	{
		AudioSource[] BGMac = BGM.GetComponents<AudioSource>();
		BGMac[
		0].volume=0.2f;
		BGMac[1].volume=0.2f;
	
	}
	/// <summary>
	/// Hides every preview, stat panel and price tag, then shows the three at fighterscount; an
	/// index outside any of the arrays throws.
	/// </summary>
	public void playerselection()
	{
		foreach (GameObject w in Wrestlers)
		{
			w.SetActive (false);
		}
		foreach (GameObject f in Playstats)
		{
			f.SetActive (false);
		}
		foreach (GameObject p in pricesUI)
		{
			p.SetActive (false);
		}

		Wrestlers [fighterscount].SetActive (true);
		Playstats [fighterscount].SetActive (true);
		pricesUI [fighterscount].SetActive (true);
	}
	/// <summary>
	/// Asks GamePlayExample to unlock levels when the saved SelectedLevel is above this wrestler's
	/// HighestLevel key, then shows the LevelUI panel at levelcount. For example, with
	/// selectedplayer 2 and HighestLevel2 at 3, SelectedLevel 5 calls unlocklevels while
	/// SelectedLevel 3 does not.
	/// </summary>
	public void levelselect()
	{
		if (PlayerPrefs.GetInt ("SelectedLevel") <= PlayerPrefs.GetInt ("HighestLevel"+ PlayerPrefs.GetInt ("selectedplayer"))) {
		} else {
			GetComponent<GamePlayExample> ().unlocklevels ();
		}
		foreach (GameObject l in LevelUI) {
			l.SetActive (false);
		}
		LevelUI [levelcount].SetActive (true);
	}
	/// <summary>
	/// Stores the level in both levelcount and the SelectedLevel pref before levelselect, which
	/// reads the pref for its check and levelcount for the panel.
	/// </summary>
	public void chooselevel(int level)
	{
		levelcount = level;
		PlayerPrefs.SetInt ("SelectedLevel", level);
		levelselect ();
	}
	/// <summary>
	/// An unset selectedplayer pref reads as 0, so the first wrestler is shown by default.
	/// </summary>
	public void playerselected()
	{
		foreach (GameObject w in Wrestlers)
		{
			w.SetActive (false);
		}
		Wrestlers [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
	}
	public void Gameplayobjectenabled()
	{
		foreach (GameObject e in GamePlayObjects)
		{
			if (e != null) {
				e.SetActive (true);
			}
		}
	} 
	public void Gameplayobjectdisabled()
	{
		foreach (GameObject e in GamePlayObjects)
		{
			
				e.SetActive (false);
		
		}
	}
	/// <summary>
	/// Turns off every wrestler's entrance and walking object, then turns on only the pair at
	/// selectedplayer and calls restart on that walker's movementscript; both arrays need an entry
	/// for every wrestler index.
	/// </summary>
	public void Playerentranceenabled()
	{
		foreach (GameObject e in playerentrance)
		{
			e.SetActive (false);
		}
		foreach (GameObject w in playerwalking)
		{
			w.SetActive (false);
		}
		playerentrance [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
		playerwalking [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
		playerwalking [PlayerPrefs.GetInt ("selectedplayer")].GetComponent<movementscript> ().restart ();
	
		Debug.Log ("selectedplayer" + PlayerPrefs.GetInt ("selectedplayer"));
	
	}
	/// <summary>
	/// Picks the result-board figures for both sides: the enemy by EnemySelected, the player by
	/// selectedplayer.
	/// </summary>
	public void LevelResultPlayers()
	{
		foreach (GameObject w in LevelResultEnemy)
		{
			w.SetActive (false);
		}
		foreach (GameObject e in LevelResultplayer)
		{
			e.SetActive (false);
		}

		LevelResultEnemy [PlayerPrefs.GetInt ("EnemySelected")].SetActive (true);
	
		LevelResultplayer [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);




	}
	/// <summary>
	/// Mirrors Playerentranceenabled for the opponent, indexed by EnemySelected, which FightLoading
	/// copies from CampaignEnemy.
	/// </summary>
	public void Enemyentranceenabled()
	{
		foreach (GameObject e in enemyentrance)
		{
			e.SetActive (false);
		}
		foreach (GameObject w in enemywalking)
		{
			w.SetActive (false);
		}

		enemyentrance [PlayerPrefs.GetInt ("EnemySelected")].SetActive (true);
		enemywalking [PlayerPrefs.GetInt ("EnemySelected")].SetActive (true);
		enemywalking [PlayerPrefs.GetInt ("EnemySelected")].GetComponent<movementscript> ().restart ();

	}
	/// <summary>
	/// Closes a won match: shows a banner, hides the match views, sets this fight's reward in
	/// CurrentLevelCoins, adds it to TotalCoins, counts the win and submits the running win count
	/// as the leaderboard score.
	/// </summary>
	public void LevelComplete()
	{
		GameObject.FindGameObjectWithTag("ads").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();

		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (false);
		CF.SetActive (false);
		Debug.Log ("lcUI");
		healthbars.SetActive (false);
		LevelCompleteUI.SetActive (true);
		//coins completion;
		if (gamemode == GameMode.Campaign) {
			// Campaign and daily challenge wins pay a flat 1000 coins.
			PlayerPrefs.SetInt ("CurrentLevelCoins", 1000);
		} else if (gamemode == GameMode.Tournment) {
			// Tournament wins pay levelcoins at the saved level; then the per-wrestler
			// HighestLevel key moves up to SelectedLevel + 1 when this level was at or past it.
			PlayerPrefs.SetInt ("CurrentLevelCoins",levelcoins[PlayerPrefs.GetInt("SelectedLevel")]);


			levelname = "HighestLevel" + PlayerPrefs.GetInt ("selectedplayer");
			// For example, with HighestLevel0 at 3, winning level 3 stores 4 and winning level 1
			// leaves 3.
			if(PlayerPrefs.GetInt ("SelectedLevel") >= PlayerPrefs.GetInt (levelname))
			{
				PlayerPrefs.SetInt (levelname, PlayerPrefs.GetInt ("SelectedLevel")+1);
			}
		}
		else if (gamemode == GameMode.DailyChallenge) {
			PlayerPrefs.SetInt ("CurrentLevelCoins", 1000);
		}
		// Matcheswin counts wins across all modes and wrestlers, and that total is what goes to
		// the leaderboard.
		PlayerPrefs.SetInt ("Matcheswin",PlayerPrefs.GetInt ("Matcheswin") + 1);
		int tempscore = PlayerPrefs.GetInt("Matcheswin");
		SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.SubmitScoreById(LEADERBOARD_ID, tempscore);
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + PlayerPrefs.GetInt ("CurrentLevelCoins"));
		WinText.SetActive (true);
		Losetext.SetActive (false);
	}
	/// <summary>
	/// Shows the same result panel as LevelComplete but with the lose text, whose knockout
	/// TweenScale is replayed after a one-second delay; no coins or progress change.
	/// </summary>
	public void LevelFailed()
	{
		GameObject.FindGameObjectWithTag("ads").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();

		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (false);
		CF.SetActive (false);
		Debug.Log ("lfUI");
		healthbars.SetActive (false);
		LevelCompleteUI.SetActive (true);
		WinText.SetActive (false);
		Losetext.GetComponent<knockoutScript> ().knockout.GetComponent < TweenScale> ().enabled = true;
		Losetext.GetComponent<knockoutScript> ().knockout.GetComponent < TweenScale> ().delay = 1;
		Losetext.GetComponent<knockoutScript> ().knockout.GetComponent < TweenScale> ().PlayForward ();
		Losetext.SetActive (true);
	}
	/// <summary>
	/// Every mode leaves the result panel for the in-app store and calls rematch on
	/// CharacterMovement.cm; with GameMode.None nothing happens.
	/// </summary>
	public void continueButton(){
		if (gamemode == GameMode.Tournment) {
			LevelCompleteUI.SetActive(false);
		InApp();
		CharacterMovement.cm.rematch();
	}
		else if (gamemode == GameMode.Campaign) {
			LevelCompleteUI.SetActive(false);
			InApp();
			CharacterMovement.cm.rematch();
		}
		else if (gamemode == GameMode.DailyChallenge) {
			LevelCompleteUI.SetActive(false);
			InApp ();
			CharacterMovement.cm.rematch ();
		}
}
	/// <summary>
	/// Replaces the ring props: one object tagged chair and one tagged Ladder are destroyed if
	/// found, then new copies of the chair and ladder prefabs are spawned.
	/// </summary>
	public void Tools()
	{
		if (GameObject.FindGameObjectWithTag ("chair") != null) {
			Destroy (GameObject.FindGameObjectWithTag ("chair"));
		}
		if (GameObject.FindGameObjectWithTag ("Ladder") != null) {
			Destroy (GameObject.FindGameObjectWithTag ("Ladder"));
		}
		Instantiate (chair);
		Instantiate (ladder);

	}
	//Campaign 
	public void PlayerCampaigns()
	{
		// Shows only the saved wrestler's campaign model and board.
		foreach (GameObject c in Playercampaignwrestlers)
		{
			c.SetActive (false);
		}
		foreach (GameObject c in PlayercampaignwrestlersBoards)
		{
			c.SetActive (false);
		}
		Playercampaignwrestlers [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
		PlayercampaignwrestlersBoards [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
	}
	/// <summary>
	/// Shows the opponent stored in CampaignEnemy, hiding every other campaign model and board.
	/// </summary>
	public void enemycampaign()
	{
		foreach (GameObject c in Enemycampaignwrestlers)
		{
			c.SetActive (false);
		}
		foreach (GameObject c in EnemycampaignwrestlersBoards)
		{
			c.SetActive (false);
		}
		// In daily challenge mode each call, Next and Previous included, replaces CampaignEnemy
		// with a random 0 to 9 (the integer upper bound is excluded), so both enemy arrays need at
		// least ten entries.
		if (gamemode == GameMode.DailyChallenge) {
			PlayerPrefs.SetInt ("CampaignEnemy",Random.RandomRange (0, 10));
		}
		Enemycampaignwrestlers [PlayerPrefs.GetInt ("CampaignEnemy")].SetActive (true);
		EnemycampaignwrestlersBoards [PlayerPrefs.GetInt ("CampaignEnemy")].SetActive (true);
	}
	public void Next()
	{
		// Steps to the next opponent, stopping at the last index: with ten wrestlers, 9 stays 9.
		if(PlayerPrefs.GetInt ("CampaignEnemy")<Enemycampaignwrestlers.Length-1)
			PlayerPrefs.SetInt ("CampaignEnemy",PlayerPrefs.GetInt ("CampaignEnemy")+1)
		;
		enemycampaign ();
	}
	public void Previous()
	{
		if(PlayerPrefs.GetInt ("CampaignEnemy")>0)
			PlayerPrefs.SetInt ("CampaignEnemy",PlayerPrefs.GetInt ("CampaignEnemy")-1)
			;
		enemycampaign ();
	}
	/// <summary>
	/// Shows the loading screen and a banner, then starts the fight five seconds later.
	/// </summary>
	public void Fight()
	{
		loading.SetActive (true);
		GameObject.FindGameObjectWithTag("ads").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
		Invoke ("FightLoading", 5);

	}
	public void FightLoading()
	{
		loading.SetActive (false);
		Debug.Log ("Fight Set");
		// Copies the campaign choice into EnemySelected, which the entrance and result-board
		// methods read.
		PlayerPrefs.SetInt ("EnemySelected", PlayerPrefs.GetInt ("CampaignEnemy"));
		playerdance ();
	}
	public void loadingon()
	{
		GameObject.FindGameObjectWithTag("ads").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
		loading.SetActive (true);
	}
	public void loadingoff()
	{
		loading.SetActive (false);
	}
	public void gamemanagersetup()
	{
		// The integer overload excludes its upper bound, so the timer becomes 3, 4 or 5.
		gamemanager.GetComponent<GameManager> ().MaxTicketTimer = Random.RandomRange(3,6);
	}
	public void DonthaveCoins()
	{
		GetComponent<GamePlayExample> ().Boost ();
	}
	public void DHC()
	{
	}
	public void showleaderboards()
	{
		SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.LoadLeaderBoards();
		SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.ShowLeaderBoardById(LEADERBOARD_ID);
	}

	/// <summary>
	/// Opens the store page in the browser and hides the indicator for 120 seconds, after which
	/// indicatorEnable shows it again.
	/// </summary>
	public void moregames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=SelleLin+Games");
		moregamesindcator.SetActive (false);
		Invoke ("indicatorEnable", 120);
	}
	public void indicatorEnable()
	{
		moregamesindcator.SetActive (true);
	}



}
