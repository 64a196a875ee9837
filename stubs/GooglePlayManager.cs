// Stand-in for Stan's Assets' Google Play sign-in and leaderboards: no Google Play here, the boards are kept in memory.
using System.Collections.Generic;
using UnityEngine;

namespace SA.Common.Pattern
{
	public class Singleton<T> where T : new()
	{
		static T instance;
		public static T Instance => instance ??= new T();
	}
}

public class GooglePlayManager : SA.Common.Pattern.Singleton<GooglePlayManager>
{
	readonly Dictionary<string, long> scores = new Dictionary<string, long>();

	public void SubmitScoreById(string leaderboardId, long score)
	{
		scores[leaderboardId] = score;
		Debug.Log("leaderboard " + leaderboardId + ": score " + score + " submitted");
	}

	public void LoadLeaderBoards()
	{
		Debug.Log("leaderboards loaded");
	}

	public void ShowLeaderBoardById(string leaderboardId)
	{
		Debug.Log("leaderboard " + leaderboardId + ": " + scores.GetValueOrDefault(leaderboardId));
	}
}
