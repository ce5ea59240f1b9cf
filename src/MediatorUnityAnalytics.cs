using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;
using Firebase.Analytics;

public class MediatorUnityAnalytics {

	public static void TestSendEvent()
    {
        string platform = "NONE";
#if UNITY_ANDROID
        platform = "Android";
#endif
        {
            string nameEvent = "Test123";
            Dictionary<string, object> dict = new Dictionary<string, object>(){
            { "sceneName", "level1" },
            { "score", 100 },
            { "platform", platform }
            };
            Debug.Log("begin send event");
            SendEvent(nameEvent, dict);
            Debug.Log("end send event");
        }
    }
    //Common
    public static void CrossPromoClickIcon(string appName) 
    {
        Dictionary<string, object> dict = new Dictionary<string, object>(){
        { "app name", appName }
        };
        SendEvent("cross promo click icon", dict);
    }

    //Casino
    public static void CasinoStartSpinButton(int coin)
    {
        Dictionary<string, object> dict = new Dictionary<string, object>(){
        { "current gold", coin }
        };
        SendEvent("casino start spin", dict);
    }

    public static void CasinoRewardedVideo()
    {
        Dictionary<string, object> dict = new Dictionary<string, object>(){};
        SendEvent("casino play rewarded video", dict);
    }

    public static void CasinoWonMoney(int count)
    {
        Dictionary<string, object> dict = new Dictionary<string, object>(){
        { "count", count }
        };
        SendEvent("casino won money", dict);
    }

    public static void CasinoLostMoney(int count)
    {
        Dictionary<string, object> dict = new Dictionary<string, object>(){
        { "count", count }
        };
        SendEvent("casino lost money", dict);
    }

	//menu
	public static void ClickButton(string name)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "name", name }
		};
		SendEvent(name, dict);
	}

	public static void QuestAccept(string name)
	{
	}

	public static void TimeOpeningOfTheFirstQuest(int time)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "time", time }
		};
		SendEvent("time accept of the first quest", dict);
	}

	public static void TimeCompletionOfTheFirstQuest(int time)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "time", time }
		};
		SendEvent("time completion of the first quest", dict);
	}

	public static void TimeBeforeFirstDead(int time)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "time", time }
		};
		SendEvent("time before first dead", dict);
	}

	public static void RestoreOfRewardedVideo()
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		SendEvent("restore of rewarded video", dict);
	}

	public static void TimeOpeningQuestPanel(int time)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "time", time }
		};
		SendEvent("time opening quest panel", dict);
	}

	public static void RepeatOpenQuest(string name)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "name", name }
		};
		SendEvent("repeat open quest", dict);
	}

	public static void FirstOpenQuest(string name)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "name", name }
		};
		SendEvent("first open quest", dict);
	}

	public static void AcceptQuest(string name)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "name", name }
		};
		SendEvent("accept quest", dict);
	}

	public static void DeadFirstQuest(string name, int countDead)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "name", name },
		{ "count_deads", countDead }
		};
		SendEvent("dead first quest", dict);
	}

	public static void StoryCompleted(int count_interstitials, int count_rewarded)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "count_interstitials", count_interstitials },
		{ "count_rewarded", count_rewarded }
		};
		SendEvent("story completed", dict);
	}

	//quest
	public static void ActiveBotQuestKillMan()
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		SendEvent("activated bot of quest kill man", dict);
	}

	public static void QuestComplete(string name)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "name", name }
		};
		SendEvent("quest complete", dict);
	}

	public static void QuestFailed(string name)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "name", name }
		};
		SendEvent("quest failed", dict);
	}

	public static void AchivmentSuccess(string name)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "name", name }
		};
		SendEvent("achivment success", dict);
	}

	//Game dead
	public static void LoadGameScene(int level, int coins)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "level", level },
        { "count_coins", coins }
		};
		SendEvent("load game scene", dict);
	}

	public static void PlayerDied(int level, int countDead, int number_of_quest)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "level", level },
		{ "count_deads", countDead },
		{ "number_quest", number_of_quest }
		};
		SendEvent("player died", dict);
	}

	public static void OpenGunshop(int level, int coins)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "level", level },
        { "count_coins", coins }
		};
		SendEvent("open gunshop", dict);
	}

	public static void BuyItem(string name)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "name", name }
		};
		SendEvent("buy item", dict);
	}

	public static void CloseGunshop(int level, int coins)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "level", level },
        { "count_coins", coins }
		};
		SendEvent("close gunshop", dict);
	}

	//Game base
	public static void GetInTheCar(string model)
	{
	}

	public static void GetOutOfTheCar(string model)
	{
	}

	public static void NpcDied(string name)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "name", name }
		};
		SendEvent("npc died", dict);
	}

	public static void OpenCinema(int currentHP, int currentStamine)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "current_hp", currentHP },
        { "current_stamine", currentStamine }
		};
		SendEvent("open cinema", dict);
	}

	public static void OpenIcecream(int currentHP, int currentStamine)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "current_hp", currentHP },
        { "current_stamine", currentStamine }
		};
		SendEvent("open icecream", dict);
	}

	public static void OpenHotdog(int currentHP, int currentStamine)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "current_hp", currentHP },
        { "current_stamine", currentStamine }
		};
		SendEvent("open hotdog", dict);
	}

	public static void OpenCasino(int level, int coins)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "level", level },
        { "count_coins", coins }
		};
		SendEvent("open casino", dict);
	}

	public static void LevelUp(int currentLevel)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "current_level", currentLevel }
		};
		SendEvent("level up", dict);
	}

	//new
	public static void CreateMoney()
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		SendEvent("money create", dict);
	}

	public static void MissingMoney()
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		SendEvent("money missing", dict);
	}

	public static void MoneyReceived()
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		SendEvent("money received", dict);
	}

	public static void TimerFirstMinutes(int seconds)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		string nameEvent = string.Format("seconds from start {0}", seconds);
		SendEvent(nameEvent, dict);
	}

	public static void OfferRewardedVideo()
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		string nameEvent = "offer rewarded video";
		SendEvent(nameEvent, dict);
	}

	public static void ShowRewardedVideo()
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		string nameEvent = "show rewarded video";
		SendEvent(nameEvent, dict);
	}

	public static void ShowInterstitialAds()
	{
        if (TestPause.Instance != null) 
		{
            TestPause.Instance.ShowIntestitialAds();
        }

		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		string nameEvent = "show interstitial ads";
		SendEvent(nameEvent, dict);
	}

	public static void FirstAdsShow()
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		string nameEvent = "show first ads";
		SendEvent(nameEvent, dict);
	}

	public static void ReturnAfterFirstAds(int time)
	{
		if (time <= _standardReturnTime)
		{
			Dictionary<string, object> dict = new Dictionary<string, object>(){
			{ "return_time", time },
			{ "return_time_10_minutes", "yes"}
			};
			string nameEvent = "return after first ads";
			SendEvent(nameEvent, dict);
		}
		else
		{
			Dictionary<string, object> dict = new Dictionary<string, object>(){
			{ "return_time", time },
			{ "return_time_10_minutes", "no"}
			};
			string nameEvent = "return after first ads";
			SendEvent(nameEvent, dict);
		}
	}

    public static void AcceptQuest(int numberQuest)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		string nameEvent = "accept_quest_" + numberQuest;
		SendEvent(nameEvent, dict);
	}

	public static void DeclineQuest(int numberQuest)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		string nameEvent = "decline_quest_" + numberQuest;
		SendEvent(nameEvent, dict);
	}

	public static void CompleteQuest(int numberQuest, int time_quests, int count_attemt)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "time_quests", time_quests }, { "count_attemt", count_attemt }
		};
		string nameEvent = "complete_quest_" + numberQuest;
		SendEvent(nameEvent, dict);
	}

	public static void FailedQuest(int numberQuest, int time_quests)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "time_quests", time_quests }
		};
		string nameEvent = "failed_quest_" + numberQuest;
		SendEvent(nameEvent, dict);
	}

	public static void Sharing(string type)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		string nameEvent = "sharing_" + type;
		SendEvent(nameEvent, dict);
	}

	public static void TimeInCar(int time_in_car)
	{
		if (time_in_car <= 0) return;

		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "time_in_car", time_in_car }
		};
		string nameEvent = "time_in_car";
		SendEvent(nameEvent, dict);
	}

	public static void UseSteerlingWheel(int use_time)
	{
		if (use_time <= 0) return;

		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "use_time", use_time }
		};
		string nameEvent = "time_use_car_steerling_wheel";
		SendEvent(nameEvent, dict);
	}

	public static void UseAccelerometer(int use_time)
	{
		if (use_time <= 0) return;

		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "use_time", use_time }
		};
		string nameEvent = "time_use_car_accelerometer";
		SendEvent(nameEvent, dict);
	}

	public static void UseStandardcontroller(int use_time)
	{
		if (use_time <= 0) return;

		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "use_time", use_time }
		};
		string nameEvent = "time_use_car_standard";
		SendEvent(nameEvent, dict);
	}

	public static void CustomEvent(string name)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){};
		string nameEvent = name;
		SendEvent(nameEvent, dict);
	}

	public static void SessionStop(int number, int time_session)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "time_session", time_session}
		};
		string nameEvent = "session_stop_" + number;
		SendEvent(nameEvent, dict);
	}

	public static void ClickPauseSession(int time_s)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "time_click_pause_session", time_s}
		};
		string nameEvent = "click_pause_session";
		SendEvent(nameEvent, dict);
	}

	public static void ClickPauseFirstOpenGame(int time_s)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "time_click_pause_session", time_s}
		};
		string nameEvent = "click_pause_first_open_game";
		SendEvent(nameEvent, dict);
	}

	public static void StartNewSessionAdsEvent(int numberSession, int countInterstitial, int countReward)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "count_interstitial", countInterstitial},
		{ "count_reward", countReward},
		{ "all_ads", countReward + countInterstitial},
		};
		string nameEvent = "session_" + numberSession + "_ads";
		SendEvent(nameEvent, dict);
	}

	public static void StopQuestAdsEvent(int numberQuest, int countInterstitial, int countReward)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "count_interstitial", countInterstitial},
		{ "count_reward", countReward},
		{ "all_ads", countReward + countInterstitial},
		};
		string nameEvent = "quest_" + numberQuest + "_ads";
		SendEvent(nameEvent, dict);
	}

	public static void StartNewSessionDeadEvent(int numberSession, int countDead)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "count_dead", countDead},
		};
		string nameEvent = "session_" + numberSession + "_dead";
		SendEvent(nameEvent, dict);
	}

	public static void StopQuestDeadEvent(int numberQuest, int countDead)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "count_dead", countDead},
		};
		string nameEvent = "quest_" + numberQuest + "_dead";
		SendEvent(nameEvent, dict);
	}

	public static void DeadFootPassagersSession(int countDead)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "count_dead", countDead},
		};
		string nameEvent = "dead_peaceful_session";
		SendEvent(nameEvent, dict);
	}

	public static void DeadFootPassagersQuest(int number, int countDead)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "count_dead", countDead},
		};
		string nameEvent = "dead_peaceful_quest_" + number;
		SendEvent(nameEvent, dict);
	}

	public static void DeadCriminalsQuest(int number, int countDead)
	{
		Dictionary<string, object> dict = new Dictionary<string, object>(){
		{ "count_dead", countDead},
		};
		string nameEvent = "dead_criminals_quest_" + number;
		SendEvent(nameEvent, dict);
	}

	public static void ReturnAfterAds(string type)
	{
		int numberSession = SessionConroller.GetNumberCurrentSession();
		if (numberSession <= 7) 
		{
			Dictionary<string, object> dict = new Dictionary<string, object>(){};
			string nameEvent = "return_after_ads_" + type + "_session_" + numberSession;
			SendEvent(nameEvent, dict);
		}

		int numberQuest = AdsController.GetCurrentQuest();
		if (AdsController.IsQuestProccess()) 
		{
			Dictionary<string, object> dict = new Dictionary<string, object>(){};
			string nameEvent = "return_after_ads_" + type + "_quest_" + numberQuest;
			SendEvent(nameEvent, dict);
		}
	}

	 public static void SendEvent(string nameEvent, Dictionary<string, object> eventData) 
	 { 
		int time_seconds_from_start = Mathf.Max((int)Time.unscaledTime - TestPause.PauseTime, 0);
		//add time from start
		eventData.Add("time from start", time_seconds_from_start);
        Analytics.CustomEvent(nameEvent, eventData);

        //Firebase
        List<Parameter> parameters = new List<Parameter>();
        foreach (KeyValuePair<string, object> item in eventData) {
            parameters.Add(new Parameter(item.Key.Replace(" ", "_"), item.Value.ToString().Replace(" ", "_")));
        }
        Debug.Log("---> " + nameEvent);
        FirebaseAnalytics.LogEvent(nameEvent.Replace(" ", "_"), parameters.ToArray());
	 }

	 private static int _standardReturnTime = 600;
}
