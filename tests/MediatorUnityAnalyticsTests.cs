/*
 * Calls MediatorUnityAnalytics report methods and checks the events that reach Unity Analytics,
 * and Firebase for the promo click, with the names and values spelled out here.
 */
using System.Collections.Generic;
using System.Linq;
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class MediatorUnityAnalyticsTests : CleanStart
{
    [Fact]
    public void GameEventReachesBothServicesWithTimeFromStart()
    {
        Time.Advance(130);
        TestPause.PauseTime = 10;
        // Time from start is the clock minus PauseTime. The clock is shared and only moves on, so
        // the expected value is taken from it; a clock at 130 would give 120.
        int timeFromStart = (int)Time.unscaledTime - 10;

        MediatorUnityAnalytics.CrossPromoClickIcon("city racer");

        var unityEvent = Assert.Single(Analytics.Events);
        Assert.Equal("cross promo click icon", unityEvent.Key);
        Assert.Equal(new Dictionary<string, object> { { "app name", "city racer" }, { "time from start", timeFromStart } }, unityEvent.Value);
        var firebaseEvent = Assert.Single(FirebaseAnalytics.Events);
        // Firebase gets the same event with spaces turned into underscores in names and values,
        // and every value as a string.
        Assert.Equal("cross_promo_click_icon", firebaseEvent.Key);
        Assert.Equal(new[] { "app_name=city_racer", "time_from_start=" + timeFromStart }, firebaseEvent.Value.Select(p => p.Name + "=" + p.Value));

        // More time out of focus than since the start: never below 0.
        TestPause.PauseTime = (int)Time.unscaledTime + 50;
        MediatorUnityAnalytics.OpenGunshop(3, 120);
        Assert.Equal(new Dictionary<string, object> { { "level", 3 }, { "count_coins", 120 }, { "time from start", 0 } }, Data("open gunshop"));
    }

    [Fact]
    public void CarTimersSendNothingForZeroOrLess()
    {
        // A duration of zero or less sends no event.
        MediatorUnityAnalytics.TimeInCar(0);
        MediatorUnityAnalytics.UseSteerlingWheel(-1);
        MediatorUnityAnalytics.UseAccelerometer(0);
        MediatorUnityAnalytics.UseStandardcontroller(0);
        Assert.Empty(Analytics.Events);

        MediatorUnityAnalytics.TimeInCar(1);
        Assert.Equal(1, Data("time_in_car")["time_in_car"]);
    }
}
