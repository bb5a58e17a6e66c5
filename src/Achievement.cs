/*
 * Reports game progress to Google Play Games through Unity's Social API and opens its built-in
 * achievement and leaderboard screens. AchievementStart has to run first: it makes Play Games the
 * active Social platform and signs the user in, so later Social calls reach it. Each reporting
 * method turns a raw count into a percentage for each achievement tier and, on Android only, sends
 * those percentages, plus raw values to leaderboards. Every result callback is empty, so failures
 * are ignored.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Achievement : MonoBehaviour
{
    public void AchievementStart()
    {
        // playgame serviceの初期化
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        // InitializeInstance with a default-built configuration must come before Activate, which
        // makes PlayGamesPlatform the platform that Social calls go to.
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        // Google Play Servicesへのログイン
        Social.localUser.Authenticate((bool success) => { });
    }

    // キャラ解放の実績
    public void CharaAchievement(int charaRelease)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Progress is read as a percentage: dividing by 0.02f multiplies by about 50, so two
            // unlocked characters complete this tier.
            Social.ReportProgress("ACHIEVEMENT_ID_CHARA_1", (int)(charaRelease / 0.02f), (bool success) => { });
            // The later tiers multiply by about 10, 5, 3.3, 2.5, 2 and 1.7 and add one percent
            // before the cast truncates, so each tier needs more characters; this 0.1f tier needs
            // ten.
            Social.ReportProgress("ACHIEVEMENT_ID_CHARA_2", (int)(charaRelease / 0.1f + 1), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_CHARA_3", (int)(charaRelease / 0.2f + 1), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_CHARA_4", (int)(charaRelease / 0.3f + 1), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_CHARA_5", (int)(charaRelease / 0.4f + 1), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_CHARA_6", (int)(charaRelease / 0.5f + 1), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_CHARA_7", (int)(charaRelease / 0.6f + 1), (bool success) => { });
        }
    }

    // スキン解放の実績
    public void SkinAchievement(int skinRelease)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Same scheme as the character tiers, except the first tier divides by 0.01f, so a
            // single skin already reaches about 100 percent.
            Social.ReportProgress("ACHIEVEMENT_ID_SKIN_1", (int)(skinRelease / 0.01f), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_SKIN_2", (int)(skinRelease / 0.1f + 1), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_SKIN_3", (int)(skinRelease / 0.2f + 1), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_SKIN_4", (int)(skinRelease / 0.3f + 1), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_SKIN_5", (int)(skinRelease / 0.4f + 1), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_SKIN_6", (int)(skinRelease / 0.5f + 1), (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_SKIN_7", (int)(skinRelease / 0.6f + 1), (bool success) => { });
        }
    }

    // ボスの実績とランキング
    public void BossAchievement(int level, int toubatsu)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Level progress is (level - 1) times a factor, so these tiers complete at levels 11,
            // 51 and 101.
            Social.ReportProgress("ACHIEVEMENT_ID_BOSS_LEVEL_1", (level - 1) * 10f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_BOSS_LEVEL_2", (level - 1) * 2f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_BOSS_LEVEL_3", (level - 1) * 1f, (bool success) => { });

            // These kill tiers complete when toubatsu reaches 1, 10, 100 and 1000.
            Social.ReportProgress("ACHIEVEMENT_ID_BOSS_KILL_1", toubatsu * 100f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_BOSS_KILL_2", toubatsu * 10f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_BOSS_KILL_3", toubatsu * 1f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_BOSS_KILL_4", toubatsu * 0.1f, (bool success) => { });

            // The leaderboards get the raw toubatsu and level values, not percentages.
            Social.ReportScore(toubatsu, "LEADERBOARD_ID_BOSS_KILL", (bool success) => { });
            Social.ReportScore(level, "LEADERBOARD_ID_BOSS_LEVEL", (bool success) => { });
        }
    }

    // 敵討伐の実績とランキング
    public void EnemyAchievement(int toubatsu)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // These tiers complete when toubatsu reaches 100, 1000, 10000 and 100000.
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_KILL_1", toubatsu / 1f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_KILL_2", toubatsu / 10f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_KILL_3", toubatsu / 100f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_KILL_4", toubatsu / 1000f, (bool success) => { });

            Social.ReportScore(toubatsu, "LEADERBOARD_ID_ENEMY_KILL", (bool success) => { });
        }
    }

    // 強くてニューゲームのランキング
    public void NewGameRanking(int reset)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Social.ReportScore(reset, "LEADERBOARD_ID_NEW_GAME", (bool success) => { });
        }
    }

    public void ShowRanking()
    {
        // Unlike the reporting methods, the two UI calls are not limited to Android.
        Social.ShowLeaderboardUI();
    }

    public void ShowAchievement()
    {
        Social.ShowAchievementsUI();
    }
}
