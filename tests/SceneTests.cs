/*
 * Runs whole scenes through Program.Main on a 1080 by 1920 screen and checks the console text that
 * the scripts and stubs write, counting log lines to see how many loads, shows and frees happen.
 * Each run first clears FacebookAdPlugin's static flags, since static fields keep their values
 * from one run to the next.
 */
using System;
using System.IO;
using Xunit;

public class SceneTests {
    // Runs a scene through the example's start, with the static flags of a fresh game start.
    private static string Run(string scene) {
        FacebookAdPlugin.loadNow = false;
        FacebookAdPlugin.showAdWhenReady = false;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // The scene string is split on spaces, so a field value cannot contain one; the prefix
        // makes args[0] 1080 and args[1] 1920.
        Program.Main(("1080 1920 " + scene).Split(' '));
        return output.ToString();
    }

    private static int Count(string output, string line) {
        // Split gives one more piece than there are matches, so "a X b X" split on "X" gives three
        // pieces and a count of 2.
        return output.Split(line).Length - 1;
    }

    [Fact]
    public void AutoLoadLoadsEveryPluginOnce() {
        string output = Run("FacebookAdPlugin autoLoad=true placementID=P1 useTestDevice=true testDeviceID=D1 FacebookAdPlugin placementID=P2");
        Assert.Equal(2, Count(output, "Ad view loaded."));
        Assert.Equal(1, Count(output, "Test device added: D1"));
        Assert.DoesNotContain("shown", output);
        Assert.DoesNotContain("loaded", Run("FacebookAdPlugin placementID=P1"));
    }

    [Fact]
    public void AutoShowShowsEachLoadedBannerOnceAtTheBottom() {
        string output = Run("FacebookAdPlugin autoLoad=true autoShow=true placementID=P1 FacebookAdPlugin placementID=P2");
        // The expected numbers fit the 1080 by 1920 screen: 540 is half of 1080, and 1870 is 1920
        // minus 50.
        Assert.Equal(2, Count(output, "shown at x=540 y=1870 width=540"));
        Assert.Equal(2, Count(output, "Ad view logged impression."));
    }

    [Fact]
    public void ActivateADsShowsALoadedBanner() {
        Assert.Contains("Banner P3 shown", Run("ActivateADs FacebookAdPlugin autoLoad=true placementID=P3"));
    }

    [Fact]
    public void FailedLoadLogsTheErrorAndShowsNothing() {
        // No placementID is given, which is the case where the stub's LoadAd reports failure.
        string output = Run("FacebookAdPlugin autoLoad=true autoShow=true");
        Assert.Contains("Ad view failed to load with error: placement ID is missing", output);
        Assert.DoesNotContain("shown", output);
    }

    [Fact]
    public void DestroyFreesOnlyACreatedBanner() {
        Assert.Contains("Banner P1 freed.", Run("FacebookAdPlugin autoLoad=true placementID=P1"));
        string output = Run("FacebookAdPlugin placementID=P1");
        Assert.DoesNotContain("freed", output);
        Assert.Contains("AdViewTest was destroyed!", output);
    }

    [Fact]
    public void StateEnumsKeepTheirOrder() {
        // Enum.GetNames lists names by underlying value, so these checks fix both the names and
        // their numeric order.
        Assert.Equal("MainMenu SettingsMenu GameModeMenu PauseMenu GameOverMenu GamePlayingMenu StoreMenu MoreCoinsMenu FreeCoinsMenu WeaponMenu WelcomMenu", string.Join(" ", Enum.GetNames<MenuState>()));
        Assert.Equal("Fire Idle Reload", string.Join(" ", Enum.GetNames<PlayerState>()));
        Assert.Equal("Walking Hitten Attack Over", string.Join(" ", Enum.GetNames<ZombieState>()));
    }
}
