/*
 * Checks that the fresh cake choice first loads LoadingScene. After a short run, the LoadingScene
 * script, attached by the sceneLoaded handler, switches to build index 5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    public MenuTests()
    {
        Engine.Reset();
    }

    [Fact]
    public void PickingACakeLoadsTheLoadingSceneThenTheCakesScene()
    {
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "LoadingScene")
                Host.Script<LoadingScene>();
        };
        Host.Script<scenemanager>().freshsceneclick();
        Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
        Engine.Run(0.02f);
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
    }
}
