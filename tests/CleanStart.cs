using System.Collections.Generic;
using System.Linq;
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

// The tests share PlayerPrefs, the stand-in services, TestPause's statics and the engine clock.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test clean. The engine clock only moves on, so tests read times relative to it.
/// </summary>
public abstract class CleanStart
{
    protected CleanStart()
    {
        PlayerPrefs.DeleteAll();
        Analytics.Events.Clear();
        FirebaseAnalytics.Events.Clear();
        if (TestPause.Instance)
        {
            Object.Destroy(TestPause.Instance.gameObject);
        }
        TestPause.Instance = null;
        TestPause.PauseTime = 0;
        TestPause.firstAds = true;
        AdsController._isProgressQuest = false;
    }

    /// <summary>What the engine does for a TestPause in the scene: adds it and sends Start.</summary>
    protected static TestPause StartTestPause()
    {
        TestPause testPause = new GameObject().AddComponent<TestPause>();
        testPause.SendMessage("Start");
        return testPause;
    }

    protected static List<string> Names()
    {
        return Analytics.Events.Select(e => e.Key).ToList();
    }

    protected static Dictionary<string, object> Data(string name)
    {
        return Analytics.Events.Single(e => e.Key == name).Value;
    }
}
