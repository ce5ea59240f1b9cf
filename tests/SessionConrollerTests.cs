/*
 * Checks SessionConroller against PlayerPrefs and DateTime.Now. It covers when a new session
 * starts, what the ended session reports, how pause clicks are timed, and that stored times read
 * the same after a culture change.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class SessionConrollerTests : CleanStart
{
    [Fact]
    public void SessionsStartAfter300SecondsAndReportTheOneThatEnded()
    {
        // With empty prefs, session 1 starts at once, and a call straight after starts no other.
        Assert.True(SessionConroller.IsNewSession());
        Assert.Equal(new[] { "session_start_1" }, Names());
        Assert.False(SessionConroller.IsNewSession());

        // Deaths count outside a quest too.
        AdsController.AddDead();
        AdsController.ShowRewarded();
        SessionConroller.AddDeadFootpassager();
        SessionConroller.AddDeadFootpassager();
        DateTime now = DateTime.Now;
        // Session length runs from its start to the last activity: 1000 - 301 = 699 seconds. A
        // last activity 301 seconds ago is past the 300-second gap.
        SessionConroller.SetStartCurrentSession(now.AddSeconds(-1000).ToString());
        SessionConroller.SetLastActivity(now.AddSeconds(-301));
        // Cleared so that only the events of the session change are checked.
        Analytics.Events.Clear();

        Assert.True(SessionConroller.IsNewSession());
        Assert.Equal(new[] { "session_1_ads", "session_1_dead", "session_stop_1", "dead_peaceful_session", "session_start_2" }, Names());
        Assert.Equal(1, Data("session_1_ads")["count_reward"]);
        Assert.Equal(1, Data("session_1_dead")["count_dead"]);
        Assert.Equal(699, Data("session_stop_1")["time_session"]);
        Assert.Equal(2, Data("dead_peaceful_session")["count_dead"]);

        Analytics.Events.Clear();
        // Another call starts a session at once, and session 2 reports zeros, so the counts start
        // over with each session.
        Assert.True(SessionConroller.IsNewSession());
        Assert.Equal(0, Data("session_2_ads")["all_ads"]);
        Assert.Equal(0, Data("session_2_dead")["count_dead"]);
        Assert.Equal(0, Data("dead_peaceful_session")["count_dead"]);
    }

    [Fact]
    public void UnparsableLastActivityCountsAsNow()
    {
        SessionConroller.SetNumberCurrentSession(2);
        // A last activity that cannot be parsed is read as now, so session 2 goes on and nothing
        // is sent.
        PlayerPrefs.SetString("time_last_activity", "not a time");

        Assert.False(SessionConroller.IsNewSession());
        Assert.Empty(Analytics.Events);
    }

    [Fact]
    public void PauseClicksReportSecondsSinceTheSessionStarted()
    {
        SessionConroller.SetStartCurrentSession(DateTime.Now.AddSeconds(-42).ToString());

        SessionConroller.ClickPause();
        Assert.Equal(new[] { "click_pause_session", "click_pause_first_open_game" }, Names());
        // DateTime.Now moves on between setting the start and the click, so 42 and 43 are both
        // accepted.
        Assert.InRange((int)Data("click_pause_session")["time_click_pause_session"], 42, 43);

        Analytics.Events.Clear();
        // The first-open-game event goes out only with the first click.
        SessionConroller.ClickPause();
        Assert.Equal(new[] { "click_pause_session" }, Names());
    }

    [Fact]
    public void StoredTimesReadTheSameAfterTheDeviceDateFormatChanges()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo dayFirst = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        dayFirst.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
        try
        {
            CultureInfo.CurrentCulture = dayFirst;
            TestPause testPause = StartTestPause();
            SessionConroller.IsNewSession();
            SessionConroller.SetLastActivity(DateTime.Now);
            MediatorUnityAnalytics.ShowInterstitialAds();

            // Month first from here on.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // Read month-first, the activity stored day-first is still recent, so no new session
            // starts.
            Assert.False(SessionConroller.IsNewSession());
            SessionConroller.ClickPause();
            Assert.InRange((int)Data("click_pause_session")["time_click_pause_session"], 0, 1);
            testPause.SendMessage("OnApplicationFocus", false);
            Assert.InRange((int)Data("return after first ads")["return_time"], 0, 1);
        }
        finally
        {
            // Restored so that later tests do not run under the changed date format.
            CultureInfo.CurrentCulture = culture;
        }
    }
}
