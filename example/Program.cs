// Does the engine's part for one short launch: starts TestPause, then plays what the game's other
// scripts would report. The stand-ins in stubs/ print each event as it is sent.
using UnityEngine;

GameObject gameObject = new GameObject();
TestPause testPause = gameObject.AddComponent<TestPause>();
testPause.SendMessage("Start");

SessionConroller.IsNewSession();
AdsController.StartQuest(2);
Time.Advance(20);

AdsController.ShowRewarded();
MediatorUnityAnalytics.ShowInterstitialAds();
AdsController.ShowInterstitials();
AdsController.AddDeadCriminalsQuest();

testPause.SendMessage("OnApplicationFocus", false);
Time.Advance(30);
testPause.SendMessage("OnApplicationFocus", true);

Time.Advance(100);
AdsController.StopQuest(2);
