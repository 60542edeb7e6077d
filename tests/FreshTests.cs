/*
 * Plays the fresh cake's scenes, from setting out cups through bowls, spoonfuls, the tray, creams
 * and decor choices. Along the way it checks positions, shown sprites, button states and the scene
 * that each Next loads. Each test builds named objects, attaches one scene script and lets time
 * pass so its start-up runs. Drops then go through Host.Drop, with enough time after each for the
 * step to finish. Where a test must see the script turn a Next button on, it first turns that
 * button's tk2dButton off. The helpers at the end build name rows and check that only one item of
 * a set is on.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class FreshTests
{
    public FreshTests()
    {
        Engine.Reset();
    }

    [Fact]
    public void CupsGoToTheirPlacesThenNextLoadsSelection()
    {
        // Cup-Cake, then Cup-Cake (1) to Cup-Cake (6), as the scene names its copies.
        string[] cups = Enumerable.Range(0, 7).Select(i => i == 0 ? "Cup-Cake" : "Cup-Cake (" + i + ")").ToArray();
        Host.Objects(cups);
        Host.Objects("Arrow", "Arrow (1)", "Arrow (2)", "Next-Btn");
        Button("Next-Btn").enabled = false;
        fresh_prepare s = Host.Script<fresh_prepare>();
        Engine.Run(0.02f);
        foreach (string cup in cups)
        {
            Assert.False(Host.Shown("Next-Btn"));
            Host.Drop(s, cup);
            // The dropped cup's collider goes off at once, so it can't be dropped again.
            Assert.False(GameObject.Find(cup).GetComponent<BoxCollider2D>().enabled, cup);
            Engine.Run(2.5f);
        }
        // Where each cup must end, in drop order; At compares with Unity's Vector3 ==, which
        // treats vectors closer than about 1e-5 as equal.
        float[] x = { -2.52f, -1.41f, -2.31f, -1.41f, -1.45f, -0.34f, -0.5f };
        float[] y = { 0.94f, 1.57f, -0.33f, -0.98f, 0.35f, 0.88f, -0.34f };
        for (int i = 0; i < 7; i++)
            Assert.True(At(cups[i], x[i], y[i]), cups[i]);
        Assert.True(Host.Shown("Next-Btn") && Button("Next-Btn").enabled);
        s.loadscene();
        Assert.Equal("freshcookingselection", SceneManager.GetActiveScene().name);
    }

    // freshcooking1 and freshcooking4 take one path.
    [Fact]
    public void BowlsPourInTurnThenBlenderRunsAndNextLoadsCooking2()
    {
        // Two runs, one per script, each reset to empty, check that both scripts behave the same.
        for (int k = 0; k < 2; k++)
        {
            Engine.Reset();
            Host.Objects("B0", "B1", "B2", "B3", "B4", "Ble", "H0", "H1", "H2", "H3", "H4", "part_thrd", "part_thrd (1)",
                "part_thrd (2)", "Image", "Image (1)", "Image (2)", "Image (3)", "Bowl-Sprite", "Bowl-Sprite (1)", "Sprite",
                "Sprite (1)", "Sprite (2)", "Sprite4", "Sprite5", "Sprite4 (1)", "Next-Btn");
            MonoBehaviour s = k == 0 ? Host.Script<freshcooking1>() : Host.Script<freshcooking4>();
            // After 2.6 s H2 is the hint shown, so B2 is the first bowl; the order is B2, B1, B3,
            // B4, then the blender.
            Engine.Run(2.6f);
            Assert.True(Host.Shown("H2"));
            Host.Drop(s, "B2");
            Engine.Run(8);
            Assert.True(Host.Shown("H1") && !Host.Shown("H3"));
            // Eight seconds after the B2 drop, Image (1) is filled to 0.005, to three places, and
            // part_thrd is no longer playing.
            Assert.Equal(0.005f, GameObject.Find("Image (1)").GetComponent<Image>().fillAmount, 3);
            Assert.False(GameObject.Find("part_thrd").GetComponent<ParticleSystem>().isPlaying);
            Host.Drop(s, "B1");
            Engine.Run(8);
            Assert.True(Host.Shown("H3") && !Host.Shown("H4"));
            Host.Drop(s, "B3");
            Engine.Run(7);
            Assert.True(Host.Shown("H4"));
            Host.Drop(s, "B4");
            Engine.Run(10);
            // After the fourth bowl the blender waits at (2.4792, -1.25) with its collider on, and
            // Next stays hidden until it is dropped.
            Assert.True(At("Ble", 2.4792f, -1.25f) && GameObject.Find("Ble").GetComponent<BoxCollider2D>().enabled);
            Assert.False(Host.Shown("Next-Btn"));
            Host.Drop(s, "Ble");
            Engine.Run(13);
            // Thirteen seconds after the blender's drop it is back at (1.56, -1.76) with no
            // rotation, and Next is shown.
            Assert.True(Host.Shown("Next-Btn") && At("Ble", 1.56f, -1.76f));
            Assert.True(GameObject.Find("Ble").transform.localEulerAngles == Vector3.zero);
            // s is typed only as MonoBehaviour, so loadscene is reached by message rather than by
            // a call.
            s.gameObject.SendMessage("loadscene");
            Assert.Equal("fresh_cooking2", SceneManager.GetActiveScene().name);
        }
    }

    [Fact]
    public void SevenSpoonsFillTheCupsThenNextLoadsCooking3()
    {
        Host.Objects("spoon", "Arrow (1)", "Bake-Sprite", "Bake-Sprite (1)", "Bowl", "Next-Btn");
        for (int i = 0; i < 7; i++)
            Host.Objects("S" + i);
        Button("Next-Btn").enabled = false;
        fresh_cooking2 s = Host.Script<fresh_cooking2>();
        Engine.Run(0.02f);
        for (int i = 0; i < 7; i++)
        {
            Host.Drop(s, "spoon");
            Engine.Run(3.1f);
            // After each 3.1 s step only cups up to S(i) show; the arrow hides once the seventh is
            // filled.
            Assert.True(Host.Shown("S" + i) && (i == 6 || !Host.Shown("S" + (i + 1))));
            Assert.Equal(i < 6, Host.Shown("Arrow (1)"));
        }
        Assert.False(Host.Shown("Next-Btn"));
        // Next shows between 3.1 and 4.5 seconds after the seventh spoonful.
        Engine.Run(1.4f);
        Assert.True(Host.Shown("Next-Btn") && Button("Next-Btn").enabled);
        // The spoon ends 7.12 right and 1.03 up of (3.87, 0.64), at (10.99, 1.67).
        Assert.True(At("spoon", 3.87f + 7.12f, 0.64f + 1.03f));
        s.loadscene();
        Assert.Equal("freshcooking_3", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TrayMovesInThenNextLoadsCooking4()
    {
        Host.Objects("Cup-Cake-Tray", "hndtray", "Next-Btn");
        Button("Next-Btn").enabled = false;
        freshcooking3traycollider s = Host.Script<freshcooking3traycollider>();
        Engine.Run(0.02f);
        Host.Drop(s, "Cup-Cake-Tray");
        // Next shows between 1.9 and 2.0 seconds after the drop, with the tray by then at (-1.13,
        // -1.93).
        Engine.Run(1.9f);
        Assert.False(Host.Shown("Next-Btn"));
        Engine.Run(0.1f);
        Assert.True(At("Cup-Cake-Tray", -1.13f, -1.93f));
        Assert.True(Host.Shown("Next-Btn") && Button("Next-Btn").enabled);
        s.loadscene();
        Assert.Equal("fresh_cooking4", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ThreeCreamsFillThenNextComesOn()
    {
        string[] images = { "Image", "Image (1)", "Image (2)" };
        Host.Objects(images);
        Host.Objects("yellow", "pink", "green", "handyellow (1)", "handpink (1)", "handgreen (1)", "handgreen", "handpink", "Next-Btn");
        Button("Next-Btn").enabled = false;
        foreach (string image in images)
            Fill(image).fillAmount = 0;
        freshdecorate s = Host.Script<freshdecorate>();
        Engine.Run(0.02f);
        int i = 0;
        foreach (string cream in new[] { "yellow", "pink", "green" })
        {
            Host.Drop(s, cream);
            Engine.Run(4.1f);
            // Each cream fills the image with the same index to 1 within 4.1 s; the third fill
            // also enables Next.
            Assert.Equal(1f, Fill(images[i++]).fillAmount, 3);
        }
        Assert.True(Host.Shown("Next-Btn") && Button("Next-Btn").enabled);
    }

    [Fact]
    public void DecorChoicesStepThePanelsAndDoneAfterATieShowsNext()
    {
        // The rows are "10 (1)" to "13 (1)", "6 (1)" to "9 (1)", "1 (1)" to "5 (1)" and Tie1 to
        // Tie4.
        string[] cream = Row("{0} (1)", 10, 4), decor = Row("{0} (1)", 6, 4), fruit = Row("{0} (1)", 1, 5), tie = Row("Tie{0}", 1, 4);
        Host.Objects(cream.Concat(decor).Concat(fruit).Concat(tie).ToArray());
        Host.Objects("Arrow", "Arrow (1)", "Next-Btn");
        Button("Next-Btn").enabled = false;
        freshdecor2creambuttonscript s = Host.Script<freshdecor2creambuttonscript>();
        // The panels are set straight into the script's fields and start inactive, so the first
        // one being active shows that start-up turned it on.
        GameObject[] t = Enumerable.Range(0, 4).Select(i => new GameObject("thinking" + i)).ToArray();
        foreach (GameObject panel in t)
            panel.SetActive(false);
        s.thinking = t[0];
        s.thinking1 = t[1];
        s.thinking2 = t[2];
        s.thinking3 = t[3];
        Engine.Run(0.02f);
        Assert.True(t[0].activeSelf);
        s.cream1();
        s.cream3();
        // A second choice in a row replaces the first, so exactly one sprite of the row stays on.
        Only("12 (1)", cream);
        s.forward();
        Panel(t, 1);
        s.backward();
        Panel(t, 0);
        s.forward();
        s.decor1();
        s.decor4();
        Only("8 (1)", decor);
        s.forward();
        Panel(t, 2);
        s.fruit5();
        s.fruit2();
        Only("2 (1)", fruit);
        // Done on the fruit panel doesn't finish: that panel and the Arrow button stay on and Next
        // stays hidden.
        s.done();
        Engine.Run(1.1f);
        Assert.True(t[2].activeSelf && Button("Arrow").enabled && !Host.Shown("Next-Btn"));
        s.forward();
        Panel(t, 3);
        s.backward();
        Panel(t, 2);
        s.forward();
        Panel(t, 3);
        s.tie1();
        s.tie3();
        Only("Tie3", tie);
        // Done after a tie hides the tie panel at once and turns off both arrows; Next shows
        // between 0.9 and 1.0 s later.
        s.done();
        Assert.True(!t[3].activeSelf && !Button("Arrow").enabled && !Button("Arrow (1)").enabled);
        Engine.Run(0.9f);
        Assert.False(Host.Shown("Next-Btn"));
        Engine.Run(0.1f);
        Assert.True(Host.Shown("Next-Btn") && Button("Next-Btn").enabled);
    }

    /// <summary>
    /// Fills format with each number from first, taking count numbers in a row.
    /// </summary>
    static string[] Row(string format, int first, int count)
    {
        return Enumerable.Range(first, count).Select(i => string.Format(format, i)).ToArray();
    }

    static void Only(string shown, string[] row)
    {
        foreach (string name in row)
            Assert.Equal(name == shown, Host.Shown(name));
    }

    static void Panel(GameObject[] panels, int active)
    {
        // Only the panel at index active may be active.
        for (int i = 0; i < panels.Length; i++)
            Assert.Equal(i == active, panels[i].activeSelf);
    }

    static bool At(string name, float x, float y)
    {
        return GameObject.Find(name).transform.position == new Vector3(x, y, 0);
    }

    static tk2dButton Button(string name)
    {
        return GameObject.Find(name).GetComponent<tk2dButton>();
    }

    static Image Fill(string name)
    {
        return GameObject.Find(name).GetComponent<Image>();
    }
}
