/*
 * Plays the creamy cake's scene scripts through a player's moves and checks what each step shows,
 * which scene comes next and where objects end up. Each test builds named objects with
 * Host.Objects, turns off the colliders of items not yet offered, attaches one scene script, and
 * lets time pass so its start-up runs. Drops then go through Steps, with a fixed wait after each.
 * Oven builds the oven scene for either of two scripts, reached through dynamic, so one test body
 * checks both.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class CreamyTests
{
    public CreamyTests()
    {
        Engine.Reset();
    }

    static BoxCollider2D Col(string name)
    {
        // GameObject.Find returns null for a name that no active object has, so a wrong name fails
        // here with a NullReferenceException.
        return GameObject.Find(name).GetComponent<BoxCollider2D>();
    }

    static void Off(params string[] names)
    {
        foreach (string n in names)
            Col(n).enabled = false;
    }

    // A player drops each item once its collider is on, then waits.
    static void Steps(Component script, float wait, params string[] items)
    {
        foreach (string item in items)
        {
            // The script must have turned this collider on before the drop; the item name is the
            // failure message.
            Assert.True(Col(item).enabled, item);
            Host.Drop(script, item);
            Engine.Run(wait);
        }
    }

    [Fact]
    public void CreamyMixingRunsEachStepToTheNextButton()
    {
        string[] items = { "F1", "M1", "Soda1", "E1", "su1", "but", "bb" };
        Host.Objects(items);
        Host.Objects("Bowl", "Plate", "Plate (1)", "part_thrd", "part_thrd (1)", "part_thrd (2)", "part_thrd (3)", "su1sprite",
            "su1sprite (1)", "su1sprite (2)", "Broken-Egg", "Image", "E1sprite", "finalSprite", "Next-Btn");
        // Only F1 starts with its collider on, so each later ingredient must be enabled by the
        // script.
        Off(items[1..]);
        creamymix s = Host.Script<creamymix>();
        Engine.Run(3.5f);
        // Seven drops in a row, each followed by 9 seconds.
        Steps(s, 9, items);
        Assert.True(Host.Shown("finalSprite"));
        Assert.True(Host.Shown("Next-Btn"));
    }

    [Fact]
    public void CreamySpoonFillsFiveCupsThenTheTrayLeavesForTheOven()
    {
        Host.Objects("spoon", "Arrow (1)", "Bake-Sprite", "Bake-Sprite (1)", "Bowl", "Cup-Cake-Tray", "S0", "S1", "S2", "S3", "S4");
        GameObject tray = GameObject.Find("Cup-Cake-Tray"), s4 = GameObject.Find("S4");
        creamycooking1 s = Host.Script<creamycooking1>();
        Engine.Run(0.02f);
        for (int i = 0; i < 5; i++)
        {
            // Each spoonful 1.8 s apart shows the next of S0 to S4 in turn.
            Steps(s, 1.8f, "spoon");
            Assert.True(Host.Shown("S" + i));
        }
        // Five more seconds after the last spoonful are enough for the scene change and the tray's
        // move.
        Engine.Run(5);
        Assert.Equal("creamycooking2", SceneManager.GetActiveScene().name);
        Assert.Equal(-7.12f, tray.transform.position.x, 3);
        Assert.Equal(-7.12f, s4.transform.position.x, 3);
    }

    static dynamic Oven(bool fresh)
    {
        // Oven resets on its own because the oven tests call it twice in one test, once per
        // script.
        Engine.Reset();
        Host.Objects("owendoor", "ovendoor", "Cup-Cake-Tray", "hndoven", "hndtray", "GameObject", "GameObject (1)");
        // "GameObject (1)" starts off; its collider coming on is how the tests see that a bake
        // happened.
        Off("Cup-Cake-Tray", "GameObject (1)");
        Text text = new GameObject("Text").AddComponent<Text>();
        text.gameObject.SetActive(false);
        // dynamic lets both script types share this setup through the same member names.
        dynamic s = fresh ? Host.Script<fresh_cooking3>() : Host.Script<creamycooking2>();
        s.weighttext = text;
        Engine.Run(0.02f);
        s.ovendoor();
        Engine.Run(0.2f);
        return s;
    }

    [Fact]
    public void OvenCountsDownFromFifteenSecondsThenBakes()
    {
        foreach (bool fresh in new[] { false, true })
        {
            dynamic s = Oven(fresh);
            Text text = s.weighttext;
            Steps(s, 1.2f, "Cup-Cake-Tray");
            s.seconddoor();
            // Sixteen readings, "15 sec" down to "0 sec", one per 0.9 s step, 14.4 s in all; the
            // text must stay active throughout.
            for (int i = 15; i >= 0; i--)
            {
                Assert.True(text.gameObject.activeSelf);
                Assert.Equal(i + " sec", text.text);
                Engine.Run(0.9f);
            }
            Assert.False(text.gameObject.activeSelf);
            // After a bake oven is 5; with no tray it stays 1.
            Assert.Equal(5, GameManager.Instance.oven);
            Assert.True(Col("GameObject (1)").enabled);
        }
    }

    [Fact]
    public void OvenClosedWithoutTheTrayBakesNothing()
    {
        foreach (bool fresh in new[] { false, true })
        {
            dynamic s = Oven(fresh);
            s.seconddoor();
            // 16 seconds is longer than the whole countdown, so nothing is still pending when the
            // checks run.
            Engine.Run(16);
            Assert.False(((Text)s.weighttext).gameObject.activeSelf);
            Assert.Equal(1, GameManager.Instance.oven);
            Assert.False(Col("GameObject (1)").enabled);
        }
    }

    [Fact]
    public void CreamyColoursPourThreeBottlesToTheNextButton()
    {
        Host.Objects("Bottle", "Bottle2", "Bottle3", "hnbwl", "hnbottle", "part_thrd", "Bowl", "Next-Btn", "Sprite", "Sprite2", "Sprite3");
        foreach (string d in new[] { "Drop", "Drop2", "Drop3" })
            Host.Objects(d, d + " (1)", d + " (2)");
        Off("Bottle2", "Bottle3");
        creamycooking3 s = Host.Script<creamycooking3>();
        Engine.Run(0.02f);
        foreach (string n in new[] { "", "2", "3" })
        {
            // Each bottle's sprite shows 6.1 s after its drop; the extra 9 s lets the next
            // bottle's collider come on.
            Steps(s, 6.1f, "Bottle" + n);
            Assert.True(Host.Shown("Sprite" + n));
            Engine.Run(9);
        }
        Assert.True(Host.Shown("Next-Btn"));
    }

    [Fact]
    public void CreamyDecoratingFillsSixCreamsAndPlacesSixFlowers()
    {
        string[] bags = { "pinkbag", "seabag", "greenbag" };
        string[] flowers = { "FLower", "FLower (1)", "FLower2", "FLower2 (1)", "FLower3", "FLower3(1)" };
        string[] images = Enumerable.Range(0, 6).Select(i => i == 0 ? "Image" : "Image (" + i + ")").ToArray();
        Host.Objects(bags);
        Host.Objects(flowers);
        Host.Objects(images);
        Host.Objects("hnbag", "hntry", "Bowl", "Next-Btn");
        Off(flowers[1..]);
        // Fills start at 0 so the test can see each cream reach 1.
        foreach (string i in images)
            GameObject.Find(i).GetComponent<Image>().fillAmount = 0;
        creamydecor s = Host.Script<creamydecor>();
        Engine.Run(0.02f);
        foreach (string b in bags)
            Steps(s, 10, b, b);
        Assert.All(images, i => Assert.Equal(1, GameObject.Find(i).GetComponent<Image>().fillAmount));
        Steps(s, 0.6f, flowers);
        Engine.Run(2.5f);
        // The bowl ends at x = 7 once all six flowers are placed.
        Assert.Equal(7, GameObject.Find("Bowl").transform.position.x);
        Assert.True(Host.Shown("Next-Btn"));
    }
}
