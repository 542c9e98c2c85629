/*
 * Starts Google Play Games as the Social platform at scene start and signs in, showing the sign-in
 * result as a system message through the game manager. The other methods forward achievement,
 * leaderboard and score calls to Social with empty callbacks.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class CS_GPGS : MonoBehaviour
{
    CS_GameMgr gameMgr;

    void Start()
    {
        // Found before Login because the sign-in callback uses it.
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();

        PlayGamesPlatform.InitializeInstance(new PlayGamesClientConfiguration.Builder().Build());
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();

        Login();
    }

    void Update()
    {

    }

    public void Login()
    {
        Social.localUser.Authenticate((bool success) => {
            gameMgr.systemMsg("GPGS Login : " + success.ToString());
        });
    }

    public void ShowAchievements()
    {
        Social.ShowAchievementsUI();
    }

    public void ShowLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }

    public void Achieve(string key)
    {
        // Progress 100 marks the achievement complete.
        Social.ReportProgress(key, 100.0f, (bool success) => {
        });
    }

    public void UpdateLeaderboardScore(int score)
    {
        Social.ReportScore(score, "YOUR_LEADERBOARD_ID", (bool success) =>
        {
        });
    }

}
