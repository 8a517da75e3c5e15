/*
 * Ad banner size choices numbered 1 to 5, each paired with the AdSize name it stands for.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
public enum GADBannerSize
{
    BANNER = 1,         // AdSizeBanner.
    SMART_BANNER = 2,   // AdSizeSmartBanner.
    FULL_BANNER = 3,    // AdSizeFullBanner.
    LEADERBOARD = 4,     // AdSizeLeaderboard.
    MEDIUM_RECTANGLE = 5  // AdSizeMediumRectangle.
}
