/*
 * Plays the heart cake's scenes, from pouring bowls through placing cups, rolling and cutting
 * dough, spooning onto the tray and baking, to decorating. Each test builds named objects, turns
 * off the colliders of items not yet offered, attaches the scene script and lets time pass. Give
 * then drops items, first checking that the script has turned each one's collider on. Spoons sets
 * up the tray scene for two tests: one checks the spoonfuls and the scene change, the other the
 * oven door.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class HeartTests
{
    public HeartTests()
    {
        Engine.Reset();
    }

    // b, "b (1)" … "b (n-1)", as the scenes name copies.
    static string[] N(string b, int n)
    {
        return Enumerable.Range(0, n).Select(i => i == 0 ? b : b + " (" + i + ")").ToArray();
    }

    static void Off(params string[] names)
    {
        foreach (string n in names)
            GameObject.Find(n).GetComponent<BoxCollider2D>().enabled = false;
    }

    // A player can only drag an item whose collider is on.
    static void Give(Component script, params string[] items)
    {
        foreach (string i in items)
        {
            Assert.True(GameObject.Find(i).GetComponent<BoxCollider2D>().enabled, i);
            Host.Drop(script, i);
        }
    }

    static Vector3 At(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    [Fact]
    public void BowlsPourInTurnTheBlenderRunsAndNextLoadsHeartcooking2()
    {
        Host.Objects("B0", "B1", "B3", "B4", "Ble", "H0", "H1", "H3", "H4", "part_thrd (1)", "part_thrd (2)", "Bowl-Sprite", "Bowl-Sprite (1)",
            "Image", "Image (2)", "Image (3)", "Sprite4", "Sprite5", "Sprite (1)", "Sprite (2)", "Next-Btn");
        // Only B0's collider stays on, and B0 is never dropped: the run starts with B1 after 3 s.
        Off("B1", "B3", "B4", "Ble");
        heartcooking s = Host.Script<heartcooking>();
        Engine.Run(3);
        Give(s, "B1");
        Engine.Run(8);
        Give(s, "B3");
        Engine.Run(7);
        Give(s, "B4");
        Engine.Run(10);
        Give(s, "Ble");
        // Next shows between 9 and 11 seconds after the blender drop.
        Engine.Run(9);
        Assert.False(Host.Shown("Next-Btn"));
        Engine.Run(2);
        Assert.True(Host.Shown("Next-Btn"));
        s.loadscene();
        Assert.Equal("heartcooking2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void CupsGoOntoTheTrayAndNextLoadsHeartcooking3()
    {
        Host.Objects("1", "2", "3", "4", "hndtray", "hndcups", "Next-Btn");
        Off("2", "3", "4");
        heartcooking2 s = Host.Script<heartcooking2>();
        Engine.Run(0.1f);
        foreach (string cup in new[] { "1", "2", "3", "4" })
        {
            Give(s, cup);
            Engine.Run(1);
        }
        // The last cup is checked by local position, (-0.77, -1.96).
        Assert.True(GameObject.Find("4").transform.localPosition == new Vector3(-0.77f, -1.96f, 0));
        Engine.Run(1);
        Assert.True(Host.Shown("Next-Btn"));
        s.loadscene();
        Assert.Equal("heartcooking3", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void DoughIsRolledAndCutIntoHeartsInTwoRounds()
    {
        Host.Objects("Ball", "Ball2", "hnt1", "hnt2", "hnrolling", "rollingpin", "sancha", "sancha1", "heartt1", "heartt2", "bwl", "hnbwl",
            "ttray", "Heart-Tray", "Heart-Tray (1)", "heartraycollider", "Image", "Image (1)", "Roll", "Roll2", "Next-Btn");
        Host.Objects(N("Heart2", 6));
        Host.Objects(N("Heart", 6));
        // All twelve heart pieces, the second ball, the rolling pin and both cutters start with
        // their colliders off.
        Off(N("Heart2", 6).Concat(N("Heart", 6)).Concat(new[] { "Ball2", "rollingpin", "sancha", "sancha1" }).ToArray());
        string[] balls = { "Ball", "Ball2" }, cutters = { "sancha", "sancha1" };
        foreach (string c in cutters)
        {
            // The cutters get a Drag and a disabled button so the test can see the script remove
            // the Drag and collider and then run the button.
            GameObject.Find(c).AddComponent<Drag>();
            GameObject.Find(c).GetComponent<tk2dButton>().enabled = false;
        }
        // sancha1 sits under Heart-Tray (1), and it must still be there at the end.
        GameObject.Find("sancha1").transform.parent = GameObject.Find("Heart-Tray (1)").transform;
        heartcooking3 s = Host.Script<heartcooking3>();
        // The script's Ball fields point at the scene's two balls.
        s.Ball = GameObject.Find("Ball");
        s.Ball2 = GameObject.Find("Ball2");
        Engine.Run(0.1f);
        // Round one uses Ball, sancha and the Heart2 pieces; round two uses Ball2, sancha1 and the
        // Heart pieces.
        for (int r = 0; r < 2; r++)
        {
            Give(s, balls[r]);
            Engine.Run(1);
            Give(s, "rollingpin");
            Engine.Run(10);
            // After rolling, the ball can no longer be found by name.
            Assert.Null(GameObject.Find(balls[r]));
            Give(s, cutters[r]);
            GameObject cutter = GameObject.Find(cutters[r]);
            Assert.Null(cutter.GetComponent<Drag>());
            Assert.Null(cutter.GetComponent<BoxCollider2D>());
            tk2dButton b = cutter.GetComponent<tk2dButton>();
            // The cutter's button comes on between 1.9 and 2.1 seconds after its drop.
            Engine.Run(1.9f);
            Assert.False(b.enabled);
            Engine.Run(0.2f);
            // Six clicks, 3 s apart with 5 s after the last; the button is off after the sixth,
            // and the sixth piece is shown.
            for (int i = 0; i < 6; i++)
            {
                Assert.True(b.enabled);
                s.onclick();
                Engine.Run(i < 5 ? 3 : 5);
            }
            Assert.False(b.enabled);
            Assert.True(Host.Shown(N(r == 0 ? "Heart2" : "Heart", 6)[5]));
            // All six pieces are dropped at once, with no time between them.
            Give(s, N(r == 0 ? "Heart2" : "Heart", 6));
            Engine.Run(0.9f);
            // After 0.9 s the sixth piece sits at (3.61, -2.13).
            Assert.True(At(N(r == 0 ? "Heart2" : "Heart", 6)[5]) == new Vector3(3.61f, -2.13f, 0));
            Engine.Run(4.1f);
        }
        Assert.Null(GameObject.Find("sancha"));
        Assert.Same(GameObject.Find("Heart-Tray (1)").transform, GameObject.Find("sancha1").transform.parent);
        // Heart2 (5) ends at x = 7 + 3.61 - 2.74 = 7.87.
        Assert.Equal(7f + 3.61f - 2.74f, At("Heart2 (5)").x, 3);
        Assert.True(Host.Shown("Next-Btn"));
    }

    // The heart cake's tray scene: heartcooking4traycollider takes the four spoonfuls, Scene7 works the oven door.
    static (heartcooking4traycollider, Scene7) Spoons()
    {
        Host.Objects("Spoon", "handtray", "handbowl(1)", "Bowl-Sprite (1)", "tray collider", "Bowl", "tray", "Next-Btn", "ovendoor", "trayfill", "GameObject");
        Host.Objects(N("part_thrd", 4));
        Host.Objects(N("traysprite", 12));
        Off("tray", "trayfill", "GameObject");
        GameManager.Instance.counter = 4; // the scene entered again, with the count of the last visit
        heartcooking4traycollider s = Host.Script<heartcooking4traycollider>();
        Scene7 oven = Host.Script<Scene7>();
        Engine.Run(0.1f);
        for (int i = 0; i < 4; i++)
        {
            Give(s, "Spoon");
            Engine.Run(4);
        }
        Engine.Run(6);
        return (s, oven);
    }

    [Fact]
    public void FourSpoonfulsFillTheTrayTheBowlLeavesAndNextLoadsHeartcooking5()
    {
        (heartcooking4traycollider s, _) = Spoons();
        // The counter ends at 4, the value it had on entry.
        Assert.Equal(4, GameManager.Instance.counter);
        Assert.All(N("traysprite", 4), t => Assert.True(Host.Shown(t), t));
        // Ten seconds after the last spoonful the bowl is at x = 10 and the spoon at x = 10.86.
        Assert.Equal(10f, At("Bowl").x, 3);
        Assert.Equal(10.86f, At("Spoon").x, 3);
        Assert.True(Host.Shown("Next-Btn"));
        s.loadscene();
        Assert.Equal("heartcooking5", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TheOvenBakesTheTrayOnlyWhenItIsInPlace()
    {
        (heartcooking4traycollider s, Scene7 oven) = Spoons();
        // Each ovendoor call moves the door: to x = -1.98 within 1 s, then to -0.23 within 6 s.
        // With no tray in place, the counter and trayfill stay as they were.
        oven.ovendoor();
        Engine.Run(1);
        Assert.Equal(-1.98f, At("ovendoor").x, 3);
        oven.ovendoor();
        Engine.Run(6);
        Assert.Equal(-0.23f, At("ovendoor").x, 3);
        Assert.Equal(4, GameManager.Instance.counter);
        Assert.False(Host.Shown("trayfill"));
        oven.ovendoor();
        // The door is opened again and the tray dropped; after closing, trayfill shows between 5
        // and 6 s, the tray hides and GameObject's collider comes on.
        Give(s, "tray");
        Engine.Run(3);
        oven.ovendoor();
        Engine.Run(5);
        Assert.False(Host.Shown("trayfill"));
        Engine.Run(1);
        Assert.True(Host.Shown("trayfill"));
        Assert.False(Host.Shown("tray"));
        Assert.True(GameObject.Find("GameObject").GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void CreamsFillAndTheHeartsGoOnTheCreams()
    {
        Host.Objects("yellow", "pink", "green", "handyellow", "handpink", "handgreen", "handyellow (1)", "handpink (1)", "handgreen (1)",
            "Image", "Image (1)", "Image (2)", "Plate", "Heart-Tray2", "Heart-Tray2 (1)", "Next-Btn");
        Host.Objects(N("Cream", 3));
        Host.Objects(N("heart", 3));
        Host.Objects(N("heart2", 3));
        // Only yellow and heart2 start with their colliders on; each later item must be enabled by
        // the script.
        Off("pink", "green", "heart", "heart (1)", "heart (2)", "heart2 (1)", "heart2 (2)");
        heartdecorate s = Host.Script<heartdecorate>();
        Engine.Run(0.1f);
        foreach (string cream in new[] { "yellow", "pink", "green" })
        {
            Give(s, cream);
            Engine.Run(6.5f);
        }
        Assert.All(N("Cream", 3), c => Assert.True(Host.Shown(c), c));
        foreach (string h in N("heart", 3).Concat(N("heart2", 3)))
        {
            Give(s, h);
            // Each third heart of a row gets 5 s, the others 1.5 s.
            Engine.Run(h.EndsWith("(2)") ? 5 : 1.5f);
        }
        for (int i = 0; i < 3; i++)
        {
            // Each heart and heart2 ends up under the Cream with the same index.
            Assert.Same(GameObject.Find(N("Cream", 3)[i]).transform, GameObject.Find(N("heart", 3)[i]).transform.parent);
            Assert.Same(GameObject.Find(N("Cream", 3)[i]).transform, GameObject.Find(N("heart2", 3)[i]).transform.parent);
        }
        Assert.True(Host.Shown("Next-Btn"));
    }
}
