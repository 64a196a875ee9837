// The scene the editor would load: each object named after the field that holds it, array items with
// their index, the shop cards wrestler1 to wrestler11, the chair and ladder as prefabs outside the scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the object graph from the scripts' public fields, and must run before the first frame.
/// </summary>
public static class Scene
{
	public static MatchManagerScript Build()
	{
		PlayerLoop.Reset();
		// These statics outlive a build, so a rebuild zeroes them along with the loop.
		MatchManagerScript.fighterscount = MatchManagerScript.levelcount = 0;
		var manager = Add("MatchManager");
		var mms = manager.AddComponent<MatchManagerScript>();
		manager.AddComponent<GamePlayExample>();
		// With a null parent, MatchManagerScript's objects sit at the root; chair and ladder
		// become prefabs that stay off the scene list.
		Fill(mms, null);
		var ads = Add("ads");
		ads.tag = "ads";
		ads.AddComponent<AndroidAdMobBannerInterstitial>();

		// Tags are set here because Fill has only just created chair and ladder.
		mms.chair.tag = "chair";
		mms.ladder.tag = "Ladder";
		// Made as a prefab under the chair, the camera exists in the scene only as part of a chair
		// copy, with ObjectFallow pointing at that copy.
		var camera = Add("chaircamera", mms.chair.transform, true, true);
		camera.AddComponent<Camera>();
		camera.AddComponent<ObjectFallow>().chair = mms.chair;

		mms.BGM.AddComponent<AudioSource>();
		mms.BGM.AddComponent<AudioSource>();
		mms.bellaudiosource = Add("bellaudiosource").AddComponent<AudioSource>();
		mms.gamemanager.AddComponent<GameManager>();
		mms.CameraControl.AddComponent<FreeCameraLook>().enabled = false;
		// Orbits the wrestler-select object at 10 degrees per second, starting from (0, 2, -10).
		var orbit = mms.CameraControl.AddComponent<rotatearound>();
		orbit.target = mms.Wrestlerselect;
		orbit.speed = 10;
		mms.CameraControl.transform.position = new Vector3(0, 2, -10);
		mms.playerpos.transform.position = new Vector3(-2, 0, 0);
		mms.enemypos.transform.position = new Vector3(2, 0, 0);
		mms.LRplayer.AddComponent<TweenPosition>().enabled = false;
		mms.LREnemy.AddComponent<TweenPosition>().enabled = false;
		// Each part is moved under its screen, so hiding the screen hides the part through
		// activeInHierarchy.
		var screens = new[] {
			(mms.Wrestlerselect, mms.Wrestlers),
			(mms.WSUI, mms.Playstats.Concat(mms.pricesUI).ToArray()),
			(mms.LevelSelectionUI, mms.LevelUI),
			(mms.CampaignSelection, mms.Playercampaignwrestlers.Concat(mms.Enemycampaignwrestlers).Concat(mms.PlayercampaignwrestlersBoards).Concat(mms.EnemycampaignwrestlersBoards).ToArray()),
			(mms.LevelCompleteUI, mms.LevelResultplayer.Concat(mms.LevelResultEnemy).Append(mms.WinText).Append(mms.Losetext).Append(mms.LRplayer).Append(mms.LREnemy).ToArray()),
		};
		foreach (var (screen, parts) in screens)
			foreach (var part in parts)
				part.transform.parent = screen.transform;
		var lose = mms.Losetext.AddComponent<knockoutScript>();
		// Its objects become children of Losetext.
		Fill(lose, mms.Losetext.transform);
		lose.knockout.AddComponent<TweenScale>().enabled = false;
		// Each walker moves along +z at 1 unit per second for 5 seconds: 250 frames of 0.02
		// seconds, ending 5 units ahead.
		foreach (var w in mms.playerwalking.Concat(mms.enemywalking))
		{
			var walker = w.AddComponent<movementscript>();
			walker.velocity = new Vector3(0, 0, 1);
			walker.walktime = 5;
		}

		var player = mms.playerobject;
		Fill(player.AddComponent<PlayerSelected>(), player.transform);
		player.AddComponent<Animator>();
		player.AddComponent<CharacterMovement>();
		var enemy = mms.Enemyobject;
		Fill(enemy.AddComponent<EnemySelected>(), enemy.transform);
		enemy.AddComponent<Animator>();
		// Fill made a single gameplay object, and the array becomes that object followed by the
		// player and the enemy.
		mms.GamePlayObjects = new[] { mms.GamePlayObjects[0], player, enemy };
		// The player, the enemy and CF start hidden until the game turns them on.
		foreach (var off in new[] { player, enemy, mms.CF })
			off.SetActive(false);

		for (int i = 0; i < 11; i++)
		{
			// Cards are named wrestler1 to wrestler11, with fighterno 0 to 10, under the
			// wrestler-select object.
			var card = Add("wrestler" + (i + 1), mms.Wrestlerselect.transform).AddComponent<PlayerSelection>();
			card.fighterno = i;
			Fill(card, card.transform);
		}
		return mms;
	}

	/// <summary>
	/// Parent is set before SetActive, and a prefab is never put on the scene list, so tag lookups
	/// and the screen printout never see it.
	/// </summary>
	static GameObject Add(string name, Transform parent = null, bool active = true, bool prefab = false)
	{
		var g = new GameObject(name);
		g.transform.parent = parent;
		g.SetActive(active);
		if (!prefab)
			PlayerLoop.scene.Add(g);
		return g;
	}

	// 11 wrestlers, 10 tournament levels, the ring as the one gameplay object of its own.
	static T[] Many<T>(string field, Func<int, T> make)
	{
		// For example, LevelUI gives 10 items, items gives 22, and any other field gives 11.
		int count = field switch { "LevelUI" or "levelcoins" => 10, "items" => 22, "GamePlayObjects" => 1, _ => 11 };
		return Enumerable.Range(0, count).Select(make).ToArray();
	}

	/// <summary>
	/// Only fields declared on the script's own class are filled, and fields of other types keep
	/// their defaults. Array objects start inactive and are named by field and index, for example
	/// Wrestlers0. playercost gets 0, 1000, and so on up to 10000, while other int arrays get 100,
	/// 200, and so on.
	/// </summary>
	static void Fill(MonoBehaviour script, Transform parent)
	{
		foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, Add(f.Name, parent, true, f.Name is "chair" or "ladder"));
			else if (f.FieldType == typeof(GameObject[]))
				f.SetValue(script, Many(f.Name, i => Add(f.Name + i, parent, false)));
			else if (f.FieldType == typeof(Avatar[]))
				f.SetValue(script, Many(f.Name, i => new Avatar { name = f.Name + i }));
			else if (f.FieldType == typeof(AudioClip))
				f.SetValue(script, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(int[]))
				f.SetValue(script, Many(f.Name, i => f.Name == "playercost" ? i * 1000 : (i + 1) * 100));
	}
}
