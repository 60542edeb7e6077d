using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AdsMusicTests
{
    public AdsMusicTests()
    {
        Engine.Reset();
    }

    [Fact]
    public void StartsLogTheirBannersAndButtonsTheirAds()
    {
        // Output is restored in finally, so a failing assertion inside the try cannot leave later
        // tests writing into this log.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            AdsManagert ads = Host.Script<AdsManagert>();
            colorfulselection colorful = Host.Script<colorfulselection>();
            Host.Script<creamyselection>();
            Host.Script<heartselection>();
            Host.Script<vanilaselection>();
            Host.Script<fresh_prepare>();
            Host.Script<fresh_cooking2>();
            Host.Script<Scene7>();
            // One frame runs each script's Start, which yields the eight banner lines; the four
            // calls after it add one ad line each.
            Engine.Run(0.02f);
            ads.ShowRewardedAds();
            ads.unityAdsButtonclick();
            ads.interstititalbuttonclick();
            colorful.rewardadbuttonclick();
        }
        finally
        {
            Console.SetOut(console);
        }
        string[] banners = { "BottomCenter", "BELOW_CENTER", "TOPCENTER", "BannerTop", "top", "bottom", "MIDDLEBOTTOM", "top" };
        string[] expected = Array.ConvertAll(banners, b => "Ad: banner at " + b);
        // RemoveEmptyEntries drops the empty piece after the last line's newline.
        Assert.Equal([.. expected, "Ad: Unity ad", "Ad: Unity ad", "Ad: interstitial", "Ad: Unity ad"], log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void MusicSurvivesASceneLoadAndOtherObjectsGo()
    {
        BgSoundScript music = Host.Script<BgSoundScript>();
        Host.Objects("Other");
        // One frame lets Start run before the load, so the load sees whatever Start sets up.
        Engine.Run(0.02f);
        SceneManager.LoadScene("creamy mixing");
        // Uses the object's bool conversion: true while the script has not been destroyed.
        Assert.True(music);
        Assert.NotNull(GameObject.Find("BgSoundScript"));
        Assert.Null(GameObject.Find("Other"));
    }
}
