/*
 * Checks the Drag component and the hints it switches. Pressing an item and dragging it moves the
 * item with the pointer through the main camera. Releasing puts it back where it was, and each
 * phase raises its event once. The constructor makes a camera at z = -10, the hint objects, and
 * seven draggable items at (1, 2, 0). Each of those items logs D, M or U into the shared events
 * string. Press and Release do one full gesture, and the tests then check which hint sprites,
 * colliders and GameManager fields each item changes.
 */
using UnityEngine;
using Xunit;

public class DragTests
{
    /// <summary>
    /// Static so the event lambdas and Release share one log; the constructor clears it for each
    /// test.
    /// </summary>
    static string events;

    public DragTests()
    {
        Engine.Reset();
        events = "";
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        // "hsugar " keeps its trailing space, since Find matches the exact name.
        Host.Objects("pick sound (1)", "Awesome (1)", "Great job (1)", "handapple", "handboard", "handbrown", "hsugar ", "opensugar", "brownsugar", "handstove", "handpot", "hand_milk",
            "Cutter", "handcutter", "handknife", "mark", "hntry", "hnbag", "hnt1", "hnt2");
        foreach (string item in new[] { "apple1", "sugar", "Pot", "Mi", "knife", "FLower", "Heart2 (4)" })
        {
            Host.Objects(item);
            GameObject go = GameObject.Find(item);
            go.transform.position = new Vector3(1, 2, 0);
            Drag d = go.AddComponent<Drag>();
            d.ActionDownEvent += () => events += "D";
            d.ActionMoveEvent += () => events += "M";
            d.ActionUpEvent += () => events += "U";
        }
        // apple1 is the only item given a tag, and the tag equals its name.
        GameObject.Find("apple1").tag = "apple1";
    }

    static void Hint(string name, bool on)
    {
        GameObject.Find(name).GetComponent<SpriteRenderer>().enabled = on;
    }

    // Presses the item at the screen centre and drags it 72 px (one unit) right and 36 px up.
    static void Press(string item)
    {
        GameObject go = GameObject.Find(item);
        // At the centre of the screen the pointer starts at the camera's x and y; the item sits at
        // (1, 2), away from it.
        Input.mousePosition = new Vector3(640, 360, 0);
        go.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(712, 396, 0);
        go.SendMessage("OnMouseDrag");
        // The item moves by the pointer's change, (1, 0.5), from (1, 2) to (2, 2.5), and keeps its
        // offset from the pointer.
        Assert.True(go.transform.position == new Vector3(2, 2.5f, 0));
    }

    static void Release(string item)
    {
        GameObject go = GameObject.Find(item);
        go.SendMessage("OnMouseUp");
        Assert.True(go.transform.position == new Vector3(1, 2, 0));
        // Exactly one down, one move and one up since the last release, in that order; the log is
        // then cleared for the next gesture.
        Assert.Equal("DMU", events);
        events = "";
    }

    [Fact]
    public void ItemsFollowThePointerReturnOnReleaseAndSwitchTheirHints()
    {
        Hint("handapple", true);
        Press("apple1");
        Assert.False(Host.Shown("handapple"));
        Assert.True(Host.Shown("handboard"));
        Release("apple1");
        Assert.True(Host.Shown("handapple"));
        Assert.False(Host.Shown("handboard"));

        Hint("hsugar ", true);
        Hint("sugar", true);
        // brownsugar's collider starts off so the test can see the sugar's release turn it on.
        GameObject.Find("brownsugar").GetComponent<BoxCollider2D>().enabled = false;
        Press("sugar");
        Release("sugar");
        Assert.True(Host.Shown("handbrown") && Host.Shown("opensugar"));
        // After its release the sugar's sprite, hint and collider are all off, so it can't be
        // picked up again.
        Assert.False(Host.Shown("hsugar ") || Host.Shown("sugar") || GameObject.Find("sugar").GetComponent<BoxCollider2D>().enabled);
        Assert.True(GameObject.Find("brownsugar").GetComponent<BoxCollider2D>().enabled);

        Hint("handpot", true);
        Press("Pot");
        Assert.True(Host.Shown("handstove"));
        Assert.False(Host.Shown("handpot"));
        // Pressing the pot leaves hand at 0.
        Assert.Equal(0, GameManager.Instance.hand);
        Release("Pot");
        Assert.False(Host.Shown("handstove"));
        Assert.True(Host.Shown("handpot"));

        Hint("hand_milk", true);
        Press("Mi");
        Assert.True(Host.Shown("handstove") && !Host.Shown("hand_milk"));
        Release("Mi");
        Assert.True(Host.Shown("hand_milk") && !Host.Shown("handstove"));
    }

    [Fact]
    public void AFlowerOrHeartPieceHeldHintsItsTargetAndAFlowerLetGoShortHintsTheBagsAgain()
    {
        Hint("hnbag", true);
        Press("FLower");
        Assert.True(Host.Shown("hntry") && !Host.Shown("hnbag"));
        Release("FLower");
        Assert.True(Host.Shown("hnbag") && !Host.Shown("hntry"));

        Hint("hnt1", true);
        Press("Heart2 (4)");
        Assert.True(Host.Shown("hnt2") && !Host.Shown("hnt1"));
    }

    [Fact]
    public void KnifeHintsWaitForTheCutterStepAndTheThirdApple()
    {
        Hint("handknife", true);
        // The knife shows mark only when apple is 3 and Cutter's collider is off. The first two
        // presses each leave out one of these conditions.
        GameManager.Instance.apple = 3;
        Press("knife");
        Assert.False(Host.Shown("mark"));
        Release("knife");
        GameObject.Find("Cutter").GetComponent<BoxCollider2D>().enabled = false;
        GameManager.Instance.apple = 2;
        Press("knife");
        Assert.False(Host.Shown("mark"));
        Release("knife");
        GameManager.Instance.apple = 3;
        Press("knife");
        Assert.True(Host.Shown("mark") && Host.Shown("handboard"));
        Assert.False(Host.Shown("handknife"));
        Release("knife");
        Assert.True(Host.Shown("handknife"));
        // Release undoes the press's hints: handknife is back, and mark and handboard are hidden.
        Assert.False(Host.Shown("mark") || Host.Shown("handboard"));
    }
}
