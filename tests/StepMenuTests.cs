/*
 * These tests walk every button of six cake menus and check which scene each button loads. For
 * each button, Walk seeds the shared GameManager and LoadingScene values, creates a fresh menu,
 * lets one short frame run and taps the button through reflection. It then compares the active
 * scene and the two seeded values with what the menu is expected to have written.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StepMenuTests
{
    public StepMenuTests()
    {
        Engine.Reset();
    }

    // Opens the menu for each of its buttons (button1, button2, ...) and taps it.
    static void Walk<T>(int cake, params string[] scenes) where T : MonoBehaviour, new()
    {
        for (int i = 0; i < scenes.Length; i++)
        {
            // Seeding 9 and 0 before each opening shows what the menu itself writes. Every menu
            // except decorselect must reset selection_cake to -1 in its first frame. Only a button
            // that loads LoadingScene may change SceneNumber, and it must set it to that menu's
            // cake number.
            GameManager.Instance.selection_cake = 9;
            LoadingScene.SceneNumber = 0;
            T menu = Host.Script<T>();
            Engine.Run(0.02f);
            Assert.Equal(typeof(T) == typeof(decorselect) ? 9 : -1, GameManager.Instance.selection_cake);
            // Buttons are found by name, button1 to buttonN, so GetMethod returns null for a
            // missing one and Invoke then throws a NullReferenceException.
            typeof(T).GetMethod("button" + (i + 1)).Invoke(menu, null);
            Assert.Equal(scenes[i], SceneManager.GetActiveScene().name);
            Assert.Equal(scenes[i] == "LoadingScene" ? cake : 0, LoadingScene.SceneNumber);
        }
    }

    [Fact]
    public void EveryMenuButtonLoadsTheSceneItNames()
    {
        // Scene names are listed in button order. For example, creamyselection's button8 must load
        // LoadingScene with SceneNumber 4, while its buttons 1 to 7 leave it at 0.
        Walk<colorfulselection>(3, "LoadingScene", "colorfulcookingselect", "colorfuldecor select", "colorfulshoping", "colorfulcooking", "colorful decorate", "CCScene_1");
        Walk<creamyselection>(4, "creamy mixing", "creamycookingselect", "creamy_cooking1", "creamycooking3", "creamydecor select", "creamydecor", "CCScene_1", "LoadingScene");
        Walk<freshselection>(5, "LoadingScene", "fresh_prepare", "freshcookingselection", "freshdecorselection", "fresh_cooking", "fresh decorate", "freshdecor2", "CCScene_1");
        Walk<heartselection>(7, "LoadingScene", "heartshopping", "heartcookingselection", "heartcooking", "heartcooking3", "heartcookingselection", "heartdecor1", "CCScene_1", "heartcooking4");
        Walk<vanilaselection>(6, "LoadingScene", "vanilashoping", "vanilacookingselection", "vanillacooking", "vaniladecorselection", "vanilladecor", "CCScene_1");
        Walk<decorselect>(0, "CCscene8");
    }
}
