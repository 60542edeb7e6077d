/*
 * These tests drive a looping ScrollingScript that has three child parts, each 10 wide, through
 * the test engine's clock. When it is not linked to the camera, the tests check that every part
 * shifts and that parts are moved forward while the camera stays at 0. When it is linked, they
 * check that the camera travels with the scroll and nothing is moved.
 */
using UnityEngine;
using Xunit;

public class ScrollingTests
{
    public ScrollingTests()
    {
        Engine.Reset();
    }

    // Three parts 10 wide at x 10, 20, 0 under the scrolling object; the camera at 0 sees x -8.9 .. 8.9.
    static ScrollingScript Scene(bool linked)
    {
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        ScrollingScript s = Host.Script<ScrollingScript>();
        s.isLooping = true;
        s.isLinkedToCamera = linked;
        for (int i = 0; i < 3; i++)
        {
            Host.Objects("P" + i);
            Transform p = GameObject.Find("P" + i).transform;
            p.GetComponent<SpriteRenderer>().size = new Vector3(10, 10, 0);
            p.position = new Vector3(10 * ((i + 1) % 3), 0, 0);
            p.parent = s.transform;
        }
        return s;
    }

    static float X(string name)
    {
        return GameObject.Find(name).transform.position.x;
    }

    [Fact]
    public void BackgroundScrollsAndAPartLeavingOnTheLeftGoesAfterTheLast()
    {
        ScrollingScript s = Scene(false);
        Engine.Run(1);
        // After one second the script and P2, which started at 0, both stand at -10, so the scroll
        // runs 10 units per second to the left.
        Assert.Equal(-10, s.transform.position.x, 3);
        Assert.Equal(-10, X("P2"), 3);
        Engine.Run(1.5f);
        // At 2.5 s every part has shifted by -25. P1 goes from 20 to -5, while P2 (0 to -25) and
        // P0 (10 to -15) have each been moved 30, three part widths, giving 5 and 15.
        Assert.Equal(-5, X("P1"), 3);
        Assert.Equal(5, X("P2"), 3);
        Assert.Equal(15, X("P0"), 3);
        Assert.Equal(0, X("Main Camera"));
    }

    [Fact]
    public void LinkedCameraMovesAlongSoNoPartLeavesTheView()
    {
        ScrollingScript s = Scene(true);
        Engine.Run(1.5f);
        // Once linked, the camera itself reaches -15 after 1.5 s, and P2 sits at its plain shifted
        // place 0 - 15, so it was not moved forward.
        Assert.Equal(-15, X("Main Camera"), 3);
        Assert.Equal(-15, X("P2"), 3);
    }
}
