/*
 * A scene-persistent singleton that adds up the time the app spends out of focus and schedules
 * delayed return-after-ad analytics events. It also reports how long after the first interstitial
 * the player left the app.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TestPause : MonoBehaviour
{
    public static int PauseTime;
    public static TestPause Instance;

    public static bool 
        firstAds = true;

    [HideInInspector]
    public int BeginPause;

    Vector2 scrollView = Vector2.zero;


    string
        keyDateTimeFirstAds = "key_datetime_first_ads",
        keyActualDateTimeFirstAds = "key_actual_datetime_first_ads";

	private void Start()
	{
        // The first instance survives scene loads; any later copy destroys itself, so Instance
        // stays unique.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(this.gameObject);
            BeginPause = (int)Time.unscaledTime;
        }
        else
        {
            Destroy(this.gameObject);
        }
	}
	public void CreateRetentionAds(string type)
    {
        StartCoroutine(RetentionAds(type));
    }

    IEnumerator RetentionAds(string type)
	{
        // Real-time wait, so it still elapses when Time.timeScale is zero; each call starts its
        // own coroutine.
        yield return new WaitForSecondsRealtime(100f);
        MediatorUnityAnalytics.ReturnAfterAds(type);
	}

	private void OnEnabled()
    {
    }

    private void OnDisabled()
    {
    }

    private void OnApplicationFocus(bool hasFocus)
    {
        if (!hasFocus)
        {
            BeginPause = (int)Time.unscaledTime;
            GetFirstAds();
        }
        else
        {
            // Whole seconds are compared. For example, losing focus at 50.7 and regaining it at
            // 80.2 adds 30 to PauseTime; Max stops a negative gap from lowering the total.
            int pause = ((int)Time.unscaledTime);
            PauseTime += System.Math.Max(pause - BeginPause, 0);
        }
    }

    public void ShowIntestitialAds()
	{
        // firstAds is static and not saved, so this runs once per process launch.
        if(firstAds)
		{
            firstAds = false;
            SetFirstAds(System.DateTime.Now);
            MediatorUnityAnalytics.FirstAdsShow();

		}
	}

    private void SetFirstAds(System.DateTime dateTime)
	{
        PlayerPrefs.SetString(keyDateTimeFirstAds, dateTime.ToString("s"));
        PlayerPrefs.SetString(keyActualDateTimeFirstAds, "true");
	}

    private void GetFirstAds()
	{
        // The flag is cleared before reporting, so the delay is sent only on the first focus loss
        // after it was set.
        if(PlayerPrefs.GetString(keyActualDateTimeFirstAds, "false") == "true")
		{
            PlayerPrefs.SetString(keyActualDateTimeFirstAds, "false");
            System.DateTime getTime = System.DateTime.Parse(PlayerPrefs.GetString(keyDateTimeFirstAds, System.DateTime.Now.ToString()));
            MediatorUnityAnalytics.ReturnAfterFirstAds(System.Math.Max((int)(System.DateTime.Now - getTime).TotalSeconds, 0));
		}
	}

    private void OnApplicationPause(bool pauseStatus)
    {
    }
}
