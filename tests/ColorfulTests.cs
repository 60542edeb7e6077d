/*
 * Drives the colorful cake's scene scripts step by step. Each test builds the named objects the
 * script looks up and switches off the BoxCollider2D of items not yet usable. It then adds the
 * script through Host and runs one frame so Start runs. After that, it drops items on the script
 * with Host.Drop, runs enough time for the script's timed steps, and asserts what is shown,
 * enabled, moved, parented or filled. On and Off read and set an item's collider, which the
 * assertions treat as whether the item can be used next.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ColorfulTests
{
    public ColorfulTests()
    {
        Engine.Reset();
    }

    static bool On(string name)
    {
        return GameObject.Find(name).GetComponent<BoxCollider2D>().enabled;
    }

    static void Off(params string[] names)
    {
        // Each name must exist: a missing object or collider makes the test fail with an
        // exception.
        foreach (string n in names)
            GameObject.Find(n).GetComponent<BoxCollider2D>().enabled = false;
    }

    [Fact]
    public void ShoppingPutsEachItemInTheCartThenShowsThePurchase()
    {
        string[] tags = { "milk", "salt", "eggs", "butter", "purple", "sugar", "flour", "green", "ketchup", "bakingsoda", "apple", "brownsugar" };
        string[] items = { "Milk", "Salt", "Eggs", "Butter", "1 (2)", "Sugar", "Flour (2)", "20", "Bot", "Baking-Powder (2)", "apple (1)", "Brown-Sugar" };
        // Pairs of x, y: item i must end at (cart[2i], cart[2i+1]) locally, so item 4, "1 (2)",
        // lands at (2.3, -1.45).
        float[] cart = { 3.8f, -1.8f, 3.4f, -1.8f, 3.1f, -1.8f, 2.7f, -1.8f, 2.3f, -1.45f, 2.35f, -1.9f, 2.85f, -1.45f, 3.45f, -1.32f, 4.02f, -1.32f, 3.6f, -1.15f, 2.69f, -1.25f, 2.61f, -1.89f };
        Host.Objects(items);
        Host.Objects("hand", "Amazing (1)", "Awesome (1)", "Great job (1)", "nice (1)", "purchase", "purchase msg");
        // Hints hand (1) to hand (11): the one after item i is hand (i+1), so the last item has
        // none.
        for (int i = 1; i < 12; i++)
            Host.Objects("hand (" + i + ")");
        GameObject.Find("purchase msg").transform.parent = GameObject.Find("purchase").transform;
        for (int i = 0; i < 12; i++)
        {
            GameObject.Find(items[i]).tag = tags[i];
            GameObject.Find(items[i]).AddComponent<Drag>();
        }
        // Every item but the first starts unusable; the loop's check on the next item's collider
        // means they must be bought in this order.
        Off(items[1..]);
        collider s = Host.Script<collider>();
        // Set before the first frame so Start sees it; the assertion below shows Start hid it.
        s.purchase = GameObject.Find("purchase");
        Engine.Run(0.02f);
        Assert.False(s.purchase.activeSelf);
        for (int i = 0; i < 12; i++)
        {
            GameObject item = GameObject.Find(items[i]);
            Host.Drop(s, items[i]);
            // One second is fifty frames, enough for the item's move into the cart to finish.
            Engine.Run(1);
            // Vector3 == allows a difference under 1e-5, which float sums need; Assert.Equal would
            // use the exact Equals.
            Assert.True(item.transform.localPosition == new Vector3(cart[2 * i], cart[2 * i + 1], 0));
            // The script must take Drag off a placed item, so it cannot be picked up again.
            Assert.True(item.GetComponent<Drag>() == null);
            if (i < 11)
                Assert.True(Host.Shown("hand (" + (i + 1) + ")") && On(items[i + 1]));
        }
        // The purchase appears only after a further half second following the twelfth item.
        Engine.Run(0.5f);
        Assert.True(s.purchase.activeSelf && Host.Shown("purchase msg"));
    }

    [Fact]
    public void CuttingTheThreeApplesShowsTheSlicesThenNextBtn()
    {
        // Paired by index: "Apple (1)" with tag apple1 is cut first, then "Apple" with apple3,
        // then "Apple (2)" with apple2.
        string[] apples = { "Apple (1)", "Apple", "Apple (2)" }, tags = { "apple1", "apple3", "apple2" };
        Host.Objects(apples);
        Host.Objects("handboard", "handcutter", "handknife", "handapple", "mark", "Cutter", "knife", "applecort", "Next-Btn");
        for (int i = 1; i < 6; i++)
            Host.Objects("slice" + i, "slice" + i + " (1)", "slice" + i + " (2)");
        for (int i = 0; i < 3; i++)
        {
            GameObject.Find(apples[i]).tag = tags[i];
            GameObject.Find(apples[i]).GetComponent<SpriteRenderer>().enabled = true;
        }
        // Only the first apple starts draggable; the loop asserts each later apple has Drag by its
        // turn, so the script must add it.
        GameObject.Find("Apple (1)").AddComponent<Drag>();
        Off("Cutter", "knife");
        collider1 s = Host.Script<collider1>();
        Engine.Run(0.02f);
        for (int i = 0; i < 3; i++)
        {
            GameObject apple = GameObject.Find(apples[i]);
            Assert.NotNull(apple.GetComponent<Drag>());
            Host.Drop(s, apples[i]);
            // Each apple enables Cutter when dropped; Cutter's drop hides the apple, enables knife
            // and disables Cutter; knife's drop shows that apple's five slices.
            Engine.Run(0.2f);
            Assert.True(apple.GetComponent<Drag>() == null && On("Cutter"));
            Host.Drop(s, "Cutter");
            Engine.Run(2.9f);
            Assert.True(!Host.Shown(apples[i]) && On("knife") && !On("Cutter"));
            Host.Drop(s, "knife");
            Engine.Run(6);
            for (int k = 1; k < 6; k++)
                Assert.True(Host.Shown("slice" + k + (i == 0 ? "" : " (" + i + ")")));
            Assert.Equal(i == 2, Host.Shown("Next-Btn"));
        }
    }

    [Fact]
    public void StoveTakesButterSugarAndMilkThenShowsTheBowl()
    {
        // Steps go Pot, butterbox, Brown-Sugaar, Mi; each drop shows the next hand hint and
        // enables the next item's collider.
        Host.Objects("handstove", "handpot", "hand_butter", "handbrownsugar", "hand_milk", "Pot", "butterbox", "Brown-Sugaar", "Mi", "Image", "buttterpiece", "part_thrd", "part_thrd (1)", "sprite", "Bowl-Sprite", "Next-Btn");
        GameObject.Find("Pot").AddComponent<Drag>();
        Off("butterbox", "Brown-Sugaar", "Mi");
        colider_8 s = Host.Script<colider_8>();
        Engine.Run(0.02f);
        Host.Drop(s, "Pot");
        Engine.Run(1);
        GameObject pot = GameObject.Find("Pot");
        Assert.True(Host.Shown("hand_butter") && On("butterbox"));
        // The pot loses its Drag but must still carry a colider_8.
        Assert.True(pot.GetComponent<Drag>() == null && pot.GetComponent<colider_8>() != null);
        Host.Drop(s, "butterbox");
        Engine.Run(3);
        Assert.True(Host.Shown("buttterpiece") && Host.Shown("handbrownsugar") && On("Brown-Sugaar"));
        Host.Drop(s, "Brown-Sugaar");
        Engine.Run(4);
        Assert.True(Host.Shown("sprite") && Host.Shown("hand_milk") && On("Mi"));
        Host.Drop(s, "Mi");
        Engine.Run(6);
        Assert.True(Host.Shown("Bowl-Sprite") && Host.Shown("Next-Btn"));
    }

    [Fact]
    public void ColorfulBatterRunsEachStepThenTheBlender()
    {
        string[] items = { "opensugar", "openbrownsugar", "openbutter", "openvanilla", "blender" };
        Host.Objects(items);
        Host.Objects("eggbox", "handbowl", "separate egg", "brokeneg", "Image", "Image (1)", "Egg-Sprite", "hsugar ", "Bowl", "part_thrd", "part_thrd (1)", "part_thrd (2)", "sprite", "handbrown", "handbutter", "butterpiece", "handvanilla", "handblender", "Bowl-Sprite", "Next-Btn");
        Off(items);
        collider2 s = Host.Script<collider2>();
        Engine.Run(0.02f);
        // The egg is dropped first; after 3.5 s Egg-Sprite must be shown before any item is
        // usable.
        Host.Drop(s, "separate egg");
        Engine.Run(3.5f);
        Assert.True(Host.Shown("Egg-Sprite"));
        // Time run after each item's drop, in order: opensugar 5.5 s, openbrownsugar 4.5 s,
        // openbutter 4.5 s, openvanilla 5 s.
        float[] waits = { 5.5f, 4.5f, 4.5f, 5 };
        for (int i = 0; i < 4; i++)
        {
            Assert.True(On(items[i]));
            Host.Drop(s, items[i]);
            Engine.Run(waits[i]);
        }
        Assert.True(On("blender") && Host.Shown("butterpiece"));
        Transform blender = GameObject.Find("blender").transform;
        Host.Drop(s, "blender");
        Engine.Run(2.1f);
        Assert.True(Math.Abs(blender.localEulerAngles.z - 80) > 1);
        // After 12 s in all since the blender's drop, it must be back at zero rotation and at
        // (1.56, -2.51), compared with the tolerant ==.
        Engine.Run(9.9f);
        Assert.True(blender.localEulerAngles == Vector3.zero && blender.localPosition == new Vector3(1.56f, -2.51f, 0));
        Assert.True(Host.Shown("Bowl-Sprite") && Host.Shown("Next-Btn"));
    }

    [Fact]
    public void ColorfulDecoratingFillsTheCreamsAndDressesTheWrappers()
    {
        string[] items = { "yellow", "pink", "green", "Decorate1", "Decorate3", "Decorate2", "Orange", "Choclate", "Strawbery" };
        string[] wrappers = { "Wrapper1", "Wrapper2", "Wrapper3", "Wrapper1", "Wrapper1", "Wrapper3" };
        // Paired with items by index; the first three are the creams, and each must fill its Image
        // within its wait.
        float[] waits = { 5.5f, 6, 8.5f, 0.5f, 1, 1.5f, 0.5f, 0.5f, 2.5f };
        Host.Objects(items);
        Host.Objects("Image", "Image (1)", "Image (2)", "handyellow (1)", "handpink (1)", "handgreen (1)", "handyellow", "handgreen", "handpink", "Bowl", "Plate2", "Wrapper1", "Wrapper2", "Wrapper3", "Next-Btn");
        string[] images = { "Image", "Image (1)", "Image (2)" };
        foreach (string n in images)
            GameObject.Find(n).GetComponent<Image>().fillAmount = 0;
        // Disabled at the start, so the final check shows the script enabled the button.
        GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled = false;
        colorfuldecoratecollider s = Host.Script<colorfuldecoratecollider>();
        Engine.Run(0.02f);
        for (int i = 0; i < 9; i++)
        {
            Host.Drop(s, items[i]);
            Engine.Run(waits[i]);
            if (i < 3)
                Assert.Equal(1, GameObject.Find(images[i]).GetComponent<Image>().fillAmount);
        }
        for (int i = 0; i < 6; i++)
            Assert.Equal(wrappers[i], GameObject.Find(items[i + 3]).transform.parent.name);
        Assert.True(Host.Shown("Next-Btn") && GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled);
    }
}
