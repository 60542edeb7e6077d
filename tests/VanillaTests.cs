/*
 * These tests play the vanilla cupcake scenes step by step on the test clock: the batter and
 * blender, cups onto the tray, batter into the tray and baking behind the oven door, and a
 * dress-up screen. Each one builds the named objects, attaches the script, fires drops and button
 * methods directly, and checks visibility, positions, GameManager.Instance.counter and the scene
 * that is loaded. SpoonsIn prepares the shared state for both oven tests.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class VanillaTests
{
    public VanillaTests()
    {
        Engine.Reset();
    }

    [Fact]
    public void VanillaBatterRunsToTheBlenderAndLoadsTheNextScene()
    {
        Host.Objects("eggbox", "handbowl", "separate egg", "brokeneg", "Image", "Egg-Sprite", "hsugar ", "opensugar",
            "part_thrd", "part_thrd (1)", "part_thrd (2)", "part_thrd (3)", "sprite", "handbrown", "openbrownsugar",
            "openbutter", "handbutter", "Image (1)", "butterpiece", "handvanilla", "openvanilla", "salt", "handblender",
            "hnd bb", "Half-Blender", "Bowl-Sprite", "Next-Btn");
        vanillacooking s = Host.Script<vanillacooking>();
        Engine.Run(0.02f);
        // The six ingredients are dropped in this order with five seconds after each, and only
        // after the last one must the blender hand "hnd bb" be showing.
        foreach (string item in new[] { "separate egg", "opensugar", "openbrownsugar", "openbutter", "openvanilla", "salt" })
        {
            Host.Drop(s, item);
            Engine.Run(5);
        }
        Assert.True(Host.Shown("hnd bb"));
        // startblender hides the hand at once. At 1.3 s the blender is tilted away from 0 degrees
        // but Next-Btn is still hidden. After 9.7 s in all, its iTween is gone and both the bowl
        // and Next-Btn are shown.
        s.startblender();
        Assert.False(Host.Shown("hnd bb"));
        Engine.Run(1.3f);
        GameObject blender = GameObject.Find("Half-Blender");
        Assert.True(Math.Abs(blender.transform.localEulerAngles.z) > 1);
        Assert.False(Host.Shown("Next-Btn"));
        Engine.Run(8.4f);
        Assert.Null(blender.GetComponent<iTween>());
        Assert.True(Host.Shown("Bowl-Sprite"));
        Assert.True(Host.Shown("Next-Btn"));
        s.loadscene();
        Assert.Equal("vanilacooking2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void CupsGoOntoTheTrayOneAfterAnother()
    {
        Host.Objects("hndtray", "hndcups", "1", "2", "3", "4", "Next-Btn");
        vanillacooking2 s = Host.Script<vanillacooking2>();
        Engine.Run(0.02f);
        for (int i = 1; i <= 4; i++)
        {
            // The next cup's collider is switched off before each drop, so the assert after the
            // drop proves that dropping cup i itself enables cup i + 1. Cup 4 has no successor.
            if (i < 4)
                GameObject.Find("" + (i + 1)).GetComponent<BoxCollider2D>().enabled = false;
            Host.Drop(s, "" + i);
            if (i < 4)
                Assert.True(GameObject.Find("" + (i + 1)).GetComponent<BoxCollider2D>().enabled);
            Engine.Run(1);
        }
        Assert.Equal(new Vector3(-0.95f, -2.22f, 0f), GameObject.Find("4").transform.localPosition);
        // Next-Btn is still hidden one second after the last cup lands and appears only during the
        // second second.
        Assert.False(Host.Shown("Next-Btn"));
        Engine.Run(1);
        Assert.True(Host.Shown("Next-Btn"));
        s.loadscene();
        Assert.Equal("vanillacooking3", SceneManager.GetActiveScene().name);
    }

    // The vanilla tray scene after the four spoonfuls: the tray sprites full, the bowl gone.
    static (traycollider, vanillacooking3) SpoonsIn()
    {
        Host.Objects("handtray", "Spoon", "part_thrd", "Bowl-Sprite (1)", "traysprite", "tray collider", "handbowl(1)",
            "Bowl", "tray", "Owen", "trayfill", "GameObject", "Next-Btn", "ovendoor", "Cup-cake-wrapper");
        // Each pass also makes one partner object: part_thrd (1..3) for i up to 3, then
        // Cup-cake-wrapper (1..8) for i from 4 to 11.
        for (int i = 1; i <= 11; i++)
            Host.Objects("traysprite (" + i + ")", i <= 3 ? "part_thrd (" + i + ")" : "Cup-cake-wrapper (" + (i - 3) + ")");
        GameManager.Instance.counter = 4; // the scene entered again, with the count of the last visit
        traycollider t = Host.Script<traycollider>();
        vanillacooking3 v = Host.Script<vanillacooking3>();
        GameObject.Find("tray").GetComponent<SpriteRenderer>().enabled = true;
        Engine.Run(0.02f);
        for (int i = 0; i < 4; i++)
        {
            Host.Drop(t, "Spoon");
            // The first three spoonfuls get 5 s each and the fourth gets 17 s, after which the
            // counter must still read the 4 it was seeded with.
            Engine.Run(i < 3 ? 5 : 17);
        }
        Assert.Equal(4, GameManager.Instance.counter);
        return (t, v);
    }

    [Fact]
    public void BatterFillsTheTrayWhichBakesBehindTheOvenDoor()
    {
        (traycollider t, vanillacooking3 v) = SpoonsIn();
        for (int i = 1; i <= 11; i++)
            Assert.True(Host.Shown("traysprite (" + i + ")"));
        Assert.Equal(new Vector3(-5.98f, -0.53f, 0.146f), GameObject.Find("Bowl").transform.localPosition);
        // With the tray dropped, the first door tap raises counter to 5 and moves the door open.
        // The second tap returns counter to 4 and moves the door far back. trayfill then appears
        // only between 5.4 s and 5.6 s after that tap.
        Host.Drop(t, "tray");
        Engine.Run(3);
        v.ovendoor();
        Engine.Run(1.5f);
        Assert.Equal(5, GameManager.Instance.counter);
        Assert.Equal(new Vector3(-1.98f, 0.041f, -0.26f), GameObject.Find("ovendoor").transform.localPosition);
        Assert.True(GameObject.Find("ovendoor").GetComponent<tk2dButton>().enabled);
        v.ovendoor();
        Engine.Run(5.4f);
        Assert.Equal(4, GameManager.Instance.counter);
        Assert.Equal(new Vector3(-0.06f, -0.05f, -35f), GameObject.Find("ovendoor").transform.localPosition);
        Assert.False(Host.Shown("trayfill"));
        Engine.Run(0.2f);
        Assert.True(Host.Shown("trayfill"));
        Assert.False(Host.Shown("tray"));
        Host.Drop(t, "GameObject");
        Engine.Run(3);
        Assert.Equal(new Vector3(2.97f, -1.96f, 0.146f), GameObject.Find("trayfill").transform.localPosition);
        Assert.True(Host.Shown("Next-Btn"));
        v.loadscene();
        Assert.Equal("vanilacooking4", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TheOvenDoorWithoutTheTrayInPlaceBakesNothing()
    {
        (traycollider t, vanillacooking3 v) = SpoonsIn();
        // The tray is never dropped here, so two door taps leave counter at 4, trayfill hidden and
        // the door button still enabled.
        v.ovendoor();
        Engine.Run(1.5f);
        v.ovendoor();
        Engine.Run(8);
        Assert.Equal(4, GameManager.Instance.counter);
        Assert.False(Host.Shown("trayfill"));
        Assert.True(GameObject.Find("ovendoor").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void DressUpCyclesEachChoiceThenYesAndNextComeOn()
    {
        Host.Objects("yes", "Grid", "Grid2", "Grid3", "Grid4", "Next-Btn");
        Scene8 s = Host.Script<Scene8>();
        // Builds a 4 by 4 set of objects, R00 to R33, whose rows become the wrapper, cream, decor
        // and tie choices in that order.
        GameObject[][] rows = new GameObject[4][];
        for (int r = 0; r < 4; r++)
        {
            rows[r] = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                Host.Objects("R" + r + i);
                rows[r][i] = GameObject.Find("R" + r + i);
            }
        }
        (s.warpper, s.cream, s.decor, s.tie) = (rows[0], rows[1], rows[2], rows[3]);
        tk2dButton yes = GameObject.Find("yes").GetComponent<tk2dButton>();
        // yes starts disabled, so the check after every tap shows that it is on only once a tie
        // has been chosen.
        yes.enabled = false;
        Engine.Run(0.02f);
        Action[] taps = { s.Wrapper, s.Cream, s.Decor, s.Tie };
        // One Cream tap before the loop shows nothing in the cream row, which leaves that row one
        // step ahead. In the loop the cream row shows index (k + 1) % 4 while the others show k %
        // 4. On the fifth tap, k = 4, the wrapper row wraps back to 0 and the cream row to 1.
        s.Cream();
        Assert.DoesNotContain(rows[1], o => o.GetComponent<SpriteRenderer>().enabled);
        for (int r = 0; r < 4; r++)
            for (int k = 0; k < 5; k++)
            {
                taps[r]();
                int shown = Array.FindIndex(rows[r], o => o.GetComponent<SpriteRenderer>().enabled);
                Assert.Equal((k + (r == 1 ? 1 : 0)) % 4, shown);
                // Exactly one choice per row may be visible after any tap.
                Assert.Single(rows[r], o => o.GetComponent<SpriteRenderer>().enabled);
                Engine.Run(0.02f);
                Assert.Equal(r == 3, yes.enabled);
            }
        s.buttonyes();
        Assert.True(Host.Shown("Next-Btn"));
        Assert.True(GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled);
        Assert.False(GameObject.Find("Grid").GetComponent<tk2dButton>().enabled);
        s.loadscene();
        Assert.Equal("CCScene_1", SceneManager.GetActiveScene().name);
    }
}
