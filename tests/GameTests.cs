/*
 * xUnit tests drive MatchManagerScript through its public button methods and check three things:
 * which objects are active, what PlayerPrefs holds, and what was written to the console. xUnit
 * creates a new class instance for each test. Its constructor captures console output, builds the
 * scene and runs one frame, so Awake and Start have run before any button is pressed. Timed steps
 * advance with PlayerLoop.Run, which steps whole frames, so waits are given in game seconds. Small
 * helpers find the one active item of an array, a shop card by its number, or the one object with
 * a tag.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Unity's state is static (PlayerPrefs, MatchManagerScript.mms): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Collects everything written to the console during the test; tests search it for lines such
	/// as the billing, ads and leaderboard messages.
	/// </summary>
	readonly StringWriter log = new StringWriter();
	readonly MatchManagerScript mms;

	public GameTests()
	{
		// Redirected before the scene is built, so output from the first frame also lands in log.
		Console.SetOut(log);
		mms = Scene.Build();
		// This first frame runs Awake and then Start, so the menu is set up before a test presses
		// anything.
		PlayerLoop.Frame();
	}

	/// <summary>
	/// Single throws when no item or more than one item is active, so each use also checks that
	/// exactly one is shown.
	/// </summary>
	static GameObject Shown(GameObject[] items) => items.Single(g => g.activeSelf);

	/// <summary>
	/// Cards are named from wrestler1, while arrays such as Wrestlers start at 0: Card(3) pairs
	/// with index 2.
	/// </summary>
	static PlayerSelection Card(int n) => PlayerLoop.scene.First(g => g.name == "wrestler" + n).GetComponent<PlayerSelection>();

	/// <summary>
	/// Throws unless exactly one scene object carries the tag, so a duplicated chair or ladder
	/// fails here.
	/// </summary>
	static GameObject Tagged(string tag) => PlayerLoop.scene.Single(g => g.tag == tag);

	// The fight from Fight() through the loading and the entrances to the match.
	void FightToMatch()
	{
		mms.Fight();
		// Five seconds of loading, then cutscenes of 3, 5, 3 and 5 seconds: 21 seconds until the
		// match is on.
		PlayerLoop.Run(5 + 3 + 5 + 3 + 5);
	}

	[Fact]
	public void StartShowsTheMenuWithTheSavedWrestler()
	{
		var game = Scene.Build();
		// Set before this scene's first frame, so its Start sees selected wrestler 4.
		PlayerPrefs.SetInt("selectedplayer", 4);
		PlayerLoop.Frame();
		Assert.Equal(MatchManagerScript.CurrentState.menu, game.currentstate);
		Assert.True(game.MainMenuUI.activeInHierarchy);
		Assert.Same(game.Wrestlers[4], Shown(game.Wrestlers));
		var music = game.BGM.GetComponents<AudioSource>();
		Assert.Same(game.mainMenusound, music[0].clip);
		Assert.False(music[1].enabled);
		// The first wrestler is expected to be owned after start, although the test set only
		// selectedplayer.
		Assert.Equal(1, PlayerPrefs.GetInt("wrestler1"));
	}

	[Fact]
	public void MainMenuComesBackFromTheShop()
	{
		mms.WrestlerSelection();
		// A round trip through the shop must restore both the menu panel and its music clip.
		mms.MainMenu();
		Assert.Equal(MatchManagerScript.CurrentState.menu, mms.currentstate);
		Assert.True(mms.MainMenuUI.activeInHierarchy);
		Assert.False(mms.WSUI.activeInHierarchy);
		Assert.Same(mms.mainMenusound, mms.BGM.GetComponent<AudioSource>().clip);
	}

	[Fact]
	public void ShopShowsTheTappedWrestlerAndMarksTheCards()
	{
		mms.WrestlerSelection();
		Card(3).showfighter();
		// The frame after the tap gives the scripts an Update before the card markers are checked.
		PlayerLoop.Frame();
		Assert.True(mms.WSUI.activeInHierarchy);
		Assert.Same(mms.Wrestlers[2], Shown(mms.Wrestlers));
		Assert.Same(mms.Playstats[2], Shown(mms.Playstats));
		Assert.Same(mms.pricesUI[2], Shown(mms.pricesUI));
		// The tapped card shows Select and cost, while an untapped card shows Deselect and
		// playerselect.
		Assert.True(Card(3).Select.activeSelf && Card(1).Deselect.activeSelf);
		Assert.True(Card(3).cost.activeSelf && Card(1).playerselect.activeSelf);
	}

	[Fact]
	public void BuyselectPicksAnOwnedWrestler()
	{
		// Already owned, so buyselect selects instead of buying; the stored selection is 2 for
		// card 3.
		PlayerPrefs.SetInt("wrestler3", 1);
		mms.WrestlerSelection();
		Card(3).buyselect();
		Assert.Equal(2, PlayerPrefs.GetInt("selectedplayer"));
		Assert.True(mms.MainMenuUI.activeInHierarchy);
		Assert.Same(mms.Wrestlers[2], Shown(mms.Wrestlers));
	}

	[Fact]
	public void BuyselectBuysWithEnoughCoins()
	{
		// Exactly the price: the coins drop to 0, wrestler3 becomes owned, and selectedplayer
		// stays 0.
		PlayerPrefs.SetInt("TotalCoins", mms.playercost[2]);
		Card(3).buyselect();
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("wrestler3"));
		Assert.Equal(0, PlayerPrefs.GetInt("selectedplayer"));
	}

	[Fact]
	public void BuyselectWithTooFewCoinsIsSentToTheStoreAndChangesNothing()
	{
		// One coin short: a message is printed and the Boost purchase is offered, while coins and
		// ownership stay unchanged.
		PlayerPrefs.SetInt("TotalCoins", mms.playercost[2] - 1);
		Card(3).buyselect();
		Assert.Contains("not enough coins", log.ToString());
		Assert.Contains("billing: Boost not paid", log.ToString());
		Assert.Equal(mms.playercost[2] - 1, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("wrestler3"));
	}

	[Fact]
	public void TournamentShowsTheChosenLevelAndAsksToUnlockOnlyAboveTheHighest()
	{
		PlayerPrefs.SetInt("selectedplayer", 1);
		// HighestLevel is kept per wrestler under the selectedplayer number. With 2 as the
		// highest, level 2 opens without asking and level 3 asks to unlock.
		PlayerPrefs.SetInt("HighestLevel1", 2);
		mms.Tournment();
		Assert.True(mms.LevelSelectionUI.activeInHierarchy);
		mms.chooselevel(2);
		Assert.Same(mms.LevelUI[2], Shown(mms.LevelUI));
		Assert.DoesNotContain("unlocklevels", log.ToString());
		mms.chooselevel(3);
		Assert.Same(mms.LevelUI[3], Shown(mms.LevelUI));
		Assert.Contains("billing: unlocklevels not paid", log.ToString());
	}

	[Fact]
	public void CampaignShowsBothWrestlersAndStepsTheEnemyWithinTheRoster()
	{
		PlayerPrefs.SetInt("selectedplayer", 5);
		mms.Campaign();
		Assert.Same(mms.Playercampaignwrestlers[5], Shown(mms.Playercampaignwrestlers));
		Assert.Same(mms.PlayercampaignwrestlersBoards[5], Shown(mms.PlayercampaignwrestlersBoards));
		// Previous from enemy 0 stays at 0 and twelve Next presses stop at 10, so the enemy index
		// stays within 0 to 10.
		mms.Previous();
		Assert.Same(mms.Enemycampaignwrestlers[0], Shown(mms.Enemycampaignwrestlers));
		for (int i = 0; i < 12; i++)
			mms.Next();
		Assert.Equal(10, PlayerPrefs.GetInt("CampaignEnemy"));
		Assert.Same(mms.Enemycampaignwrestlers[10], Shown(mms.Enemycampaignwrestlers));
		Assert.Same(mms.EnemycampaignwrestlersBoards[10], Shown(mms.EnemycampaignwrestlersBoards));
	}

	[Fact]
	public void DailyChallengeShowsARandomEnemy()
	{
		mms.DailyChallenge();
		int enemy = PlayerPrefs.GetInt("CampaignEnemy");
		// A random daily enemy is expected only within 0 to 9.
		Assert.InRange(enemy, 0, 9);
		Assert.Same(mms.Enemycampaignwrestlers[enemy], Shown(mms.Enemycampaignwrestlers));
		Assert.True(mms.DailyChallengeUI.activeInHierarchy);
	}

	[Fact]
	public void InAppShowsTheStore()
	{
		mms.InApp();
		Assert.True(mms.Inapps.activeInHierarchy);
		Assert.False(mms.MainMenuUI.activeInHierarchy);
	}

	[Fact]
	public void FightPlaysTheEntrancesThenStartsTheMatch()
	{
		PlayerPrefs.SetInt("selectedplayer", 2);
		// With player 2 and enemy 4, each check below picks index 2 or 4 of its array.
		PlayerPrefs.SetInt("CampaignEnemy", 4);
		mms.Campaign();
		mms.Fight();
		// The loading panel and banner appear at once; the fight setup is checked only after the
		// 5-second load.
		Assert.True(mms.loading.activeSelf);
		Assert.Contains("ads: banner shows", log.ToString());
		PlayerLoop.Run(5);
		Assert.Equal(4, PlayerPrefs.GetInt("EnemySelected"));
		var player = mms.playerobject.GetComponent<PlayerSelected>();
		var enemy = mms.Enemyobject.GetComponent<EnemySelected>();
		Assert.Same(player.Players[2], Shown(player.Players));
		Assert.Same(player.playeravatar[2], mms.playerobject.GetComponent<Animator>().avatar);
		// The player's hand item is picked by the enemy index 4, not the player's 2.
		Assert.Same(player.items[4], mms.playerobject.GetComponent<CharacterMovement>().dummyHandchair);
		Assert.Same(enemy.Enemies[4], Shown(enemy.Enemies));
		Assert.Same(enemy.enemyavatar[4], mms.Enemyobject.GetComponent<Animator>().avatar);
		Assert.Same(mms.playerwalking[2], Shown(mms.playerwalking));
		Assert.Same(mms.enemyentrance[4], Shown(mms.enemyentrance));
		Assert.Same(mms.LevelResultEnemy[4], Shown(mms.LevelResultEnemy));
		Assert.Equal(mms.playerpos.transform.position, mms.playerobject.transform.position);
		Assert.Equal(mms.enemypos.transform.position, mms.Enemyobject.transform.position);
		// The match uses the free-look camera with the orbiting rotation turned off.
		Assert.True(mms.CameraControl.GetComponent<FreeCameraLook>().enabled);
		Assert.False(mms.CameraControl.GetComponent<rotatearound>().enabled);
		Assert.Equal(10, mms.gamemanager.GetComponent<GameManager>().MaxTicketTimer);
		var cutscenes = new[] { mms.cutscene1, mms.cutscene2, mms.cutscene3, mms.cutscene4 };
		// Each cutscene must be the only active one among the four cutscenes and the match before
		// its 3 or 5 seconds run.
		foreach (var (cutscene, seconds) in cutscenes.Zip(new[] { 3, 5, 3, 5 }))
		{
			Assert.Same(cutscene, Shown(cutscenes.Append(mms.match).ToArray()));
			PlayerLoop.Run(seconds);
		}
		Assert.True(mms.match.activeSelf && mms.CF.activeSelf && mms.healthbars.activeSelf);
		Assert.True(Tagged("chair").activeInHierarchy && Tagged("Ladder").activeInHierarchy);
		Assert.Same(mms.bellsound, mms.bellaudiosource.clip);
		// Every background music source is turned down to 0.2 for the match.
		Assert.All(mms.BGM.GetComponents<AudioSource>(), music => Assert.Equal(0.2f, music.volume));
		PlayerLoop.Run(10);
		// After ten more seconds of match, the ticket timer that started at 10 is expected between
		// 3 and 5.
		Assert.InRange(mms.gamemanager.GetComponent<GameManager>().MaxTicketTimer, 3, 5);
	}

	[Fact]
	public void ASecondMatchReplacesTheChairAndRestartsTheWalkers()
	{
		FightToMatch();
		var chair = Tagged("chair");
		var camera = PlayerLoop.scene.Single(g => g.name == "chaircamera");
		Assert.Same(chair, camera.GetComponent<ObjectFallow>().chair);
		PlayerLoop.Run(2.1f);
		// About two seconds into the match, the chair camera and its follow script are expected to
		// be off.
		Assert.False(camera.GetComponent<Camera>().enabled || camera.GetComponent<ObjectFallow>().enabled);
		mms.Fight();
		PlayerLoop.Run(5);
		// Five seconds into the second fight, the first walker is back at the origin; after the
		// entrances it has moved about 5 along z.
		Assert.Equal(new Vector3(), mms.playerwalking[0].transform.position);
		PlayerLoop.Run(3 + 5 + 3 + 5);
		Assert.InRange(mms.playerwalking[0].transform.position.z, 4.9f, 5.1f);
		// The second match spawns a new chair and removes the old one from the scene, while only
		// one ladder remains.
		Assert.NotSame(chair, Tagged("chair"));
		Assert.DoesNotContain(chair, PlayerLoop.scene);
		Assert.Single(PlayerLoop.scene, g => g.tag == "Ladder");
	}

	[Fact]
	public void LevelCompletePaysCampaignAndDailyWinsAndCountsThem()
	{
		mms.Campaign();
		// Campaign and daily wins each pay 1000 coins; after the second win the count 2 is
		// submitted.
		mms.LevelComplete();
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.True(mms.WinText.activeInHierarchy);
		Assert.False(mms.Losetext.activeSelf);
		mms.DailyChallenge();
		mms.LevelComplete();
		Assert.Equal(2000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: score 2 submitted", log.ToString());
	}

	[Fact]
	public void TournamentWinPaysTheLevelsCoinsAndRaisesOnlyTheHighestLevel()
	{
		PlayerPrefs.SetInt("selectedplayer", 1);
		PlayerPrefs.SetInt("HighestLevel1", 3);
		mms.Tournment();
		mms.chooselevel(1);
		// A win on level 1, below the highest level 3, pays that level's coins but keeps
		// HighestLevel1; a win on level 3 raises it to 4.
		mms.LevelComplete();
		Assert.Equal(mms.levelcoins[1], PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(3, PlayerPrefs.GetInt("HighestLevel1"));
		mms.chooselevel(3);
		mms.LevelComplete();
		Assert.Equal(mms.levelcoins[1] + mms.levelcoins[3], PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(4, PlayerPrefs.GetInt("HighestLevel1"));
	}

	[Fact]
	public void LevelFailedPlaysTheKnockout()
	{
		mms.LevelFailed();
		Assert.True(mms.Losetext.activeInHierarchy);
		Assert.False(mms.WinText.activeSelf);
		// Losing plays the knockout tween forward with a one-second delay.
		var tween = mms.Losetext.GetComponent<knockoutScript>().knockout.GetComponent<TweenScale>();
		Assert.True(tween.enabled && tween.forward);
		Assert.Equal(1, tween.delay);
	}

	[Fact]
	public void ContinueOpensTheStoreAndTakesTheMatchAway()
	{
		mms.Campaign();
		FightToMatch();
		mms.LevelFailed();
		// Continue after a lost match opens the store, hides the result panel and turns off every
		// gameplay object.
		mms.continueButton();
		Assert.True(mms.Inapps.activeInHierarchy);
		Assert.False(mms.LevelCompleteUI.activeSelf);
		Assert.All(mms.GamePlayObjects, g => Assert.False(g.activeSelf));
	}

	[Fact]
	public void ShowLeaderboardsShowsTheSubmittedWinsOnTheSceneBoard()
	{
		var game = Scene.Build();
		// Set before the first frame; after one campaign win the in-memory board for this id reads
		// 1.
		game.LEADERBOARD_ID = "wins";
		PlayerLoop.Frame();
		game.Campaign();
		game.LevelComplete();
		game.showleaderboards();
		Assert.Contains("leaderboard wins: 1", log.ToString());
	}

	[Fact]
	public void MoreGamesOpensTheStorePageAndBringsTheIndicatorBack()
	{
		// Opening the page hides the indicator, which returns only after 120 seconds: still off at
		// 119, on at 120.
		mms.moregames();
		Assert.Contains("open URL: https://play.google.com/store/apps/developer?id=SelleLin+Games", log.ToString());
		Assert.False(mms.moregamesindcator.activeSelf);
		PlayerLoop.Run(119);
		Assert.False(mms.moregamesindcator.activeSelf);
		PlayerLoop.Run(1);
		Assert.True(mms.moregamesindcator.activeSelf);
	}

	[Fact]
	public void LoadingTurnsOnWithTheBannerAndOff()
	{
		// loadingon shows the panel and the banner; loadingoff hides only the panel.
		mms.loadingon();
		Assert.True(mms.loading.activeSelf);
		Assert.Contains("ads: banner shows", log.ToString());
		mms.loadingoff();
		Assert.False(mms.loading.activeSelf);
	}
}
