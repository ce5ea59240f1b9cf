/*
 * Keeps play-session bookkeeping in PlayerPrefs: the session number, its start time, the last
 * activity time, a per-session count of dead foot passagers and a first-pause flag. IsNewSession
 * compares the current time with the stored last activity, and when a new session begins it first
 * reports the finished one, then SaveDataLastSession increments the number, so the report still
 * sees the old number. Timestamps are written in the sortable "s" format and read back with
 * DateTime.Parse; readers that catch a parse failure return the current time instead.
 */
using System;
using UnityEngine;

public class SessionConroller {

    private const string _KeyLastSession = "time_last_session";
	private const string _KeyLastActivity = "time_last_activity";
	private const string _KeyNumberCurrentSession = "key_number_current_session";
	private const string _KeyStartCurrentSession = "key_start_current_session";
	private const string _KeyFirstClickPause = "key_first_click_pause";
	private const string _KeyDeadFootPassagers = "key_dead_foot_passagers_session";
	/// <summary>
	/// Idle gap in seconds that IsNewSession needs before it starts a new session; 300 seconds is
	/// five minutes.
	/// </summary>
	private const int _TimeoutSessionSeconds = 300;

	public static int GetNumberCurrentSession()
	{
		return PlayerPrefs.GetInt(_KeyNumberCurrentSession, 0);
	}

	public static void SetNumberCurrentSession(int number)
	{
		PlayerPrefs.SetInt(_KeyNumberCurrentSession, number);
	}

	public static void SetStartCurrentSession(string time) 
	{
		PlayerPrefs.SetString(_KeyStartCurrentSession, time);
	}

	public static string GetStartCurrentSession()
	{
		// With no stored start, the current time is returned, so durations measured from it come
		// out near zero.
		return PlayerPrefs.GetString(_KeyStartCurrentSession, DateTime.Now.ToString());
	}

	 public static DateTime GetLastSession()
     {
         try
         {
			return DateTime.Parse(PlayerPrefs.GetString(_KeyLastSession, DateTime.Now.ToString()));
        }
		catch (Exception)
        {
			return DateTime.Now;
        }
     }

	 public static int GetDeadFootPassagerSession()
	 {
		 return PlayerPrefs.GetInt(_KeyDeadFootPassagers, 0);
	 }

	 public static void SetDeadFootPassagerSession(int number)
	 {
		 PlayerPrefs.SetInt(_KeyDeadFootPassagers, number);
	 }

	 public static void AddDeadFootpassager()
	 {
		 SetDeadFootPassagerSession(GetDeadFootPassagerSession() + 1);
	 }

     public static void SetLastSession(DateTime currentDateTime)
     {
         PlayerPrefs.SetString(_KeyLastSession, currentDateTime.ToString("s"));
     }

     public static DateTime GetLastActivity()
     {
         try
         {
             return DateTime.Parse(PlayerPrefs.GetString(_KeyLastActivity, DateTime.Now.ToString()));
         }
		 catch (Exception)
         {
             return DateTime.Now;
         }
     }

     public static void SetLastActivity(DateTime currentDateTime)
     {
         PlayerPrefs.SetString(_KeyLastActivity, currentDateTime.ToString("s"));
     }

	 public static bool IsNewSession()
	 {
		int number = SessionConroller.GetNumberCurrentSession();
		// Example: last activity 10:00:00 and now 10:06:00 gives 360 seconds, which is over 300,
		// so a new session starts. A stored number of 0 starts one whatever the gap.
		if ((DateTime.Now - SessionConroller.GetLastActivity()).TotalSeconds > _TimeoutSessionSeconds || SessionConroller.GetNumberCurrentSession() == 0)
		{
			// Number 0 means no earlier session exists, so there is nothing to report.
			if (number != 0)
			{
				SendDataLastSession();
			}
			SaveDataLastSession();
			return true;
		}

		return false;
	 }

	 private static void SaveDataLastSession()
	 {
		int lastNumberSession = SessionConroller.GetNumberCurrentSession();
		SessionConroller.SetNumberCurrentSession(SessionConroller.GetNumberCurrentSession() + 1);
		SessionConroller.SetStartCurrentSession(DateTime.Now.ToString("s"));
		SessionConroller.SetDeadFootPassagerSession(0);
		// Example: a stored number of 3 becomes 4, and the event sent is "session_start_4".
		MediatorUnityAnalytics.CustomEvent("session_start_" + (lastNumberSession + 1));
	 }

	 private static void SendDataLastSession()
	 {
		int numberCurrentSession = SessionConroller.GetNumberCurrentSession();
		AdsController.NewSession(numberCurrentSession);
		// Measured up to the last activity, not to now, so the idle gap is left out. A start of
		// 10:00 and a last activity of 10:20 give 1200 seconds.
		int timeInSession = (int)(SessionConroller.GetLastActivity() - DateTime.Parse(SessionConroller.GetStartCurrentSession())).TotalSeconds;

		MediatorUnityAnalytics.SessionStop(numberCurrentSession, timeInSession);
		MediatorUnityAnalytics.DeadFootPassagersSession(SessionConroller.GetDeadFootPassagerSession());
	 }

	 public static bool IsFirstClickPause 
	 { 
		 get 
		 { 
			 // A missing key reads as -1, so this stays true until it is set to false, which
			 // stores 1.
			 return PlayerPrefs.GetInt(_KeyFirstClickPause, -1) == -1; 
		 } 
		 set 
		 { 
			 PlayerPrefs.SetInt(_KeyFirstClickPause, value ? -1 : 1); 
		 } 
	 }

	 public static void ClickPause()
	 {
		int timeClickPause = (int)(DateTime.Now - DateTime.Parse(SessionConroller.GetStartCurrentSession())).TotalSeconds;
		 	
		MediatorUnityAnalytics.ClickPauseSession(timeClickPause);
		if (IsFirstClickPause)
		{
			MediatorUnityAnalytics.ClickPauseFirstOpenGame(timeClickPause);
			// Cleared after the first report, so ClickPauseFirstOpenGame is sent only once while
			// the prefs are kept.
			IsFirstClickPause = false;
		}
	 }
}
