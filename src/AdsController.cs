/*
 * Keeps persistent ad and death counters in PlayerPrefs, grouped per session and per quest, and
 * reports them to MediatorUnityAnalytics. ShowRewarded, ShowInterstitials and AddDead increase the
 * session and quest counters together. NewSession and StopQuest read the totals and send them, and
 * NewSession then zeroes the session set. StartQuest zeroes the quest set and raises a static
 * in-progress flag that gates the pedestrian and criminal death counters. The counters live in
 * PlayerPrefs and survive restarts, but the flag does not, so it starts false on each launch.
 */
using UnityEngine;

public class AdsController
{
    /// <summary>
    /// Static and not saved, so it is false until StartQuest runs in the current process; StopQuest
    /// clears it.
    /// </summary>
    public static bool _isProgressQuest = false;

    private const string _KeyCountAllAdsSession = "count_all_ads_session";
    private const string _KeyCountAllAdsQuest = "count_all_ads_quest";

    private const string _KeyCountRewardSession = "count_reward_session";
    private const string _KeyCountInterstitialSession = "count_interstitials_session";
    private const string _KeyCurrentSession = "key_current_session";  

    private const string _KeyCountRewardQuest = "count_reward_quest";
    private const string _KeyCountInterstitialQuest = "count_interstitials_quest";
    private const string _KeyCurrentQuest = "key_current_quest";

    private const string _KeyCountDeadQuest = "count_dead_quest";
    private const string _KeyCountDeadSession = "count_dead_session";

    private const string _KeyDeadFootPassagersQuest = "key_dead_foot_passagers_quest";
    private const string _KeyDeadCriminalsQuest = "key_dead_criminals_quest";
    /// <summary>
    /// Adds one to the rewarded and all-ads counters for both the session and the quest. If the
    /// TestPause instance exists, it then asks it to report a delayed return check for this ad
    /// type.
    /// </summary>
    public static void ShowRewarded()
    {
        PlayerPrefs.SetInt(_KeyCountRewardSession, PlayerPrefs.GetInt(_KeyCountRewardSession, 0) + 1);
        PlayerPrefs.SetInt(_KeyCountRewardQuest, PlayerPrefs.GetInt(_KeyCountRewardQuest, 0) + 1);
        PlayerPrefs.SetInt(_KeyCountAllAdsSession, PlayerPrefs.GetInt(_KeyCountAllAdsSession, 0) + 1);
        PlayerPrefs.SetInt(_KeyCountAllAdsQuest, PlayerPrefs.GetInt(_KeyCountAllAdsQuest, 0) + 1);
        if (TestPause.Instance)
        {
            TestPause.Instance.CreateRetentionAds("rewarded");
        }
    }

    /// <summary>
    /// Counts deaths for the session and the quest whether or not a quest is in progress, unlike
    /// the pedestrian and criminal counters below.
    /// </summary>
    public static void AddDead()
    {
        PlayerPrefs.SetInt(_KeyCountDeadQuest, PlayerPrefs.GetInt(_KeyCountDeadQuest, 0) + 1);
        PlayerPrefs.SetInt(_KeyCountDeadSession, PlayerPrefs.GetInt(_KeyCountDeadSession, 0) + 1);
    }

    public static void ShowInterstitials()
    {
        PlayerPrefs.SetInt(_KeyCountInterstitialSession, PlayerPrefs.GetInt(_KeyCountInterstitialSession, 0) + 1);
        PlayerPrefs.SetInt(_KeyCountInterstitialQuest, PlayerPrefs.GetInt(_KeyCountInterstitialQuest, 0) + 1);
        PlayerPrefs.SetInt(_KeyCountAllAdsSession, PlayerPrefs.GetInt(_KeyCountAllAdsSession, 0) + 1);
        PlayerPrefs.SetInt(_KeyCountAllAdsQuest, PlayerPrefs.GetInt(_KeyCountAllAdsQuest, 0) + 1);

        if (TestPause.Instance)
        {
            TestPause.Instance.CreateRetentionAds("interstitials");
        }
    }

    public static void NewSession(int numberSession)
    {
        int count = PlayerPrefs.GetInt(_KeyCountInterstitialSession, 0);
        int rewarded = PlayerPrefs.GetInt(_KeyCountRewardSession, 0);
        int deads = PlayerPrefs.GetInt(_KeyCountDeadSession, 0);

        // Totals are sent before the resets below; reversing the order would report zeros.
        // Example: with 3 interstitials, 2 rewarded and 5 deaths stored, the events carry those
        // values for numberSession, and then all four session counters become 0.
        MediatorUnityAnalytics.StartNewSessionAdsEvent(numberSession, count, rewarded);
        MediatorUnityAnalytics.StartNewSessionDeadEvent(numberSession, deads);

        PlayerPrefs.SetInt(_KeyCountInterstitialSession, 0);
        PlayerPrefs.SetInt(_KeyCountRewardSession, 0);
        PlayerPrefs.SetInt(_KeyCountAllAdsSession, 0);
        PlayerPrefs.SetInt(_KeyCountDeadSession, 0);
        PlayerPrefs.SetInt(_KeyCurrentSession, numberSession);
    }

    public static void StartQuest(int numberQuest)
    {
        _isProgressQuest = true;

        // Only the quest counters are reset here; the session counters keep accumulating across
        // quests.
        PlayerPrefs.SetInt(_KeyCountRewardQuest, 0);
        PlayerPrefs.SetInt(_KeyCountInterstitialQuest, 0);
        PlayerPrefs.SetInt(_KeyCountAllAdsQuest, 0);
        PlayerPrefs.SetInt(_KeyCountDeadQuest, 0);
        PlayerPrefs.SetInt(_KeyCurrentQuest, numberQuest);

        SetDeadFootPassagerQuest(0);
        SetDeadCriminalsQuest(0);
    }

    public static bool IsQuestProccess()
    {
        return _isProgressQuest;
    }

    public static int GetCurrentQuest()
    {
        // Returns 1 when no quest was ever started.
        return PlayerPrefs.GetInt(_KeyCurrentQuest, 1);
    }

    public static void StopQuest(int numberQuest)    
    {
        // Quest counters are read and reported but not reset here. They stay until the next
        // StartQuest, so calling StopQuest twice reports the same totals twice.
        _isProgressQuest = false;

        int count = PlayerPrefs.GetInt(_KeyCountInterstitialQuest, 0);
        int rewarded = PlayerPrefs.GetInt(_KeyCountRewardQuest, 0);
        int deads = PlayerPrefs.GetInt(_KeyCountDeadQuest, 0);

        MediatorUnityAnalytics.StopQuestAdsEvent(numberQuest, count, rewarded);
        MediatorUnityAnalytics.StopQuestDeadEvent(numberQuest, deads);

        MediatorUnityAnalytics.DeadFootPassagersQuest(numberQuest, GetDeadFootPassagerQuest());
        MediatorUnityAnalytics.DeadCriminalsQuest(numberQuest, GetDeadCriminalsQuest());
    }

    #region кол-во погибших прохожих
    public static int GetDeadFootPassagerQuest()
    {
        return PlayerPrefs.GetInt(_KeyDeadFootPassagersQuest, 0);
    }
    public static void SetDeadFootPassagerQuest(int number)
    {
        PlayerPrefs.SetInt(_KeyDeadFootPassagersQuest, number);
    }

    public static void AddDeadFootpassagerQuest()
    {
        // Ignored outside a quest, so kills before StartQuest or after StopQuest are not counted.
        if (_isProgressQuest)
        {
            SetDeadFootPassagerQuest(GetDeadFootPassagerQuest() + 1);
        }
    }
    #endregion

    #region кол-во убитых преступников
    public static int GetDeadCriminalsQuest()
    {
        return PlayerPrefs.GetInt(_KeyDeadCriminalsQuest, 0);
    }

    public static void SetDeadCriminalsQuest(int number)
    {
        PlayerPrefs.SetInt(_KeyDeadCriminalsQuest, number);
    }

    public static void AddDeadCriminalsQuest()
    {
        if (_isProgressQuest)
        {
            SetDeadCriminalsQuest(GetDeadCriminalsQuest() + 1);
        }
    }
    #endregion
}
