/*
 * Stand-ins for the game's ad, share and leaderboard plug-ins, which can't be had here: the AdMob
 * object's receiver, the nend interstitial, the share connector and a leaderboard. They are not
 * services: each prints what it was asked to do (an ad shown or hidden, a post with its text and
 * address, a score), and nothing is sent anywhere.
 */
using System;
using UnityEngine;

/// <summary>Receiver of the messages that the scripts send to the AdMob object.</summary>
public class AdMobReceiver : MonoBehaviour
{
    void HideBanner() { Console.WriteLine("[admob] banner hidden"); }

    void ShowBanner() { Console.WriteLine("[admob] banner shown"); }

    void ShowInterStatiolBanner() { Console.WriteLine("[admob] interstitial shown"); }
}

/// <summary>The nend interstitial ad on the nend object, with the Show/Hide messages the scripts send to it.</summary>
public class NendAdInterstitial : MonoBehaviour
{
    public void Load(string apiKey, string spotId) { Console.WriteLine("[nend] interstitial loaded: " + apiKey + " " + spotId); }

    public void NendInterSticialShow() { Console.WriteLine("[nend] interstitial shown"); }

    void Show() { Console.WriteLine("[nend] ad shown"); }

    void Hide() { Console.WriteLine("[nend] ad hidden"); }
}

/// <summary>The share connector: prints the post instead of opening the app.</summary>
public static class SocialConector
{
    public enum ServiceType { Line, Twitter }

    public static void PostMessage(ServiceType service, string text, string url)
    {
        Console.WriteLine("[share] " + service + ": " + text + " " + url);
    }
}

/// <summary>The leaderboard of the infinite dungeon.</summary>
public static class Leaderboard
{
    public static void ReportScore(long score)
    {
        Console.WriteLine("[leaderboard] score " + score);
    }
}
