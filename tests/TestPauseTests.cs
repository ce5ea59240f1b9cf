/*
 * Runs TestPause as the engine would, through SendMessage. It checks the single instance, the
 * out-of-focus time kept in PauseTime, and the ad-return events timed by Time.Advance.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class TestPauseTests : CleanStart
{
    [Fact]
    public void SecondTestPauseIsDestroyedAndInstanceStaysTheFirst()
    {
        TestPause first = StartTestPause();
        TestPause second = StartTestPause();

        Assert.Same(first, TestPause.Instance);
        Assert.False((bool)second.gameObject);
        Assert.True((bool)first.gameObject);
    }

    [Fact]
    public void TimeOutOfFocusIsLeftOutOfTimeFromStart()
    {
        TestPause testPause = StartTestPause();
        int timeFromStart = (int)Time.unscaledTime;

        testPause.SendMessage("OnApplicationFocus", false);
        Time.Advance(65);
        testPause.SendMessage("OnApplicationFocus", true);
        Assert.Equal(65, TestPause.PauseTime);
        MediatorUnityAnalytics.LevelUp(2);
        // The clock moved on 65 and PauseTime grew by 65, so time from start is unchanged.
        Assert.Equal(timeFromStart, Data("level up")["time from start"]);

        // A negative gap adds 0.
        testPause.BeginPause = (int)Time.unscaledTime + 30;
        testPause.SendMessage("OnApplicationFocus", true);
        Assert.Equal(65, TestPause.PauseTime);
    }

    [Fact]
    public void FirstInterstitialOfALaunchAndTheReturnAfterIt()
    {
        TestPause testPause = StartTestPause();

        MediatorUnityAnalytics.ShowInterstitialAds();
        MediatorUnityAnalytics.ShowInterstitialAds();
        // Only the first interstitial of the launch adds "show first ads", sent before its own
        // show event.
        Assert.Equal(new[] { "show first ads", "show interstitial ads", "show interstitial ads" }, Names());

        testPause.SendMessage("OnApplicationFocus", false);
        testPause.SendMessage("OnApplicationFocus", true);
        testPause.SendMessage("OnApplicationFocus", false);
        Dictionary<string, object> data = Data("return after first ads");
        Assert.InRange((int)data["return_time"], 0, 1);
        Assert.Equal("yes", data["return_time_10_minutes"]);

        // 600 seconds still counts as within 10 minutes; 601 does not.
        MediatorUnityAnalytics.ReturnAfterFirstAds(600);
        Assert.Equal("yes", Analytics.Events.Last().Value["return_time_10_minutes"]);
        MediatorUnityAnalytics.ReturnAfterFirstAds(601);
        Assert.Equal("no", Analytics.Events.Last().Value["return_time_10_minutes"]);
    }

    [Fact]
    public void ReturnAfterAdsIsSentWhenTheClockHasPassed100Seconds()
    {
        StartTestPause();
        SessionConroller.IsNewSession();
        AdsController.StartQuest(3);
        Analytics.Events.Clear();

        AdsController.ShowRewarded();
        // Nothing is sent at 99 seconds. By 101, both the session 1 and quest 3 reports are out.
        Time.Advance(99);
        Assert.Empty(Analytics.Events);
        Time.Advance(2);
        Assert.Equal(new[] { "return_after_ads_rewarded_session_1", "return_after_ads_rewarded_quest_3" }, Names());
    }

    [Fact]
    public void ReturnAfterAdsOnlyForSessionsUpTo7AndOnlyWithATestPause()
    {
        StartTestPause();
        // Session 8 is past the limit of 7, so no return event comes.
        SessionConroller.SetNumberCurrentSession(8);
        AdsController.ShowInterstitials();
        Time.Advance(101);
        Assert.Empty(Analytics.Events);

        // With no live TestPause, no return event is sent, though the quest still counts the
        // interstitial.
        Object.Destroy(TestPause.Instance.gameObject);
        AdsController.StartQuest(1);
        AdsController.ShowInterstitials();
        Time.Advance(101);
        AdsController.StopQuest(1);
        Assert.Equal(1, Data("quest_1_ads")["count_interstitial"]);
        Assert.DoesNotContain(Names(), name => name.StartsWith("return_after_ads"));
    }
}
