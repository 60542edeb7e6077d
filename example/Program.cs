// The example: the host doing the engine's part. Unity would load the menu scene and start its
// scripts; here the host makes the menu's objects, runs frames with the stand-in, picks the cake named
// by the argument through the menu's own handler, adds the "LoadingScene" content when that scene
// loads, and ends once the cake's scene is active.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static int Main(string[] args)
    {
        string[] cakes = { "color", "creamy", "fresh", "vanila", "heart" };
        string cake = args.Length > 0 ? args[0] : "fresh";
        if (Array.IndexOf(cakes, cake) < 0)
        {
            Console.WriteLine("Unknown cake \"" + cake + "\"; pick one of: " + string.Join(", ", cakes));
            return 1;
        }

        SceneManager.sceneLoaded += (scene, mode) =>
        {
            Console.WriteLine("Scene loaded: " + (scene.name != "" ? scene.name : "build index " + scene.buildIndex));
            if (scene.name == "LoadingScene")
                new GameObject("LoadingScene").AddComponent<LoadingScene>();
        };

        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        GameObject menu = new GameObject("Menu");
        menu.AddComponent<scenemanager>();
        menu.AddComponent<AdsManagert>();
        GameObject music = new GameObject("BgSound");
        music.AddComponent<BgSoundScript>();
        Engine.Run(0.1f);

        menu.SendMessage(cake + "sceneclick");
        for (int frame = 0; frame < 50 && SceneManager.GetActiveScene().buildIndex < 3; frame++)
            Engine.Run(0.02f);
        Console.WriteLine("Music object: " + (music ? "kept" : "gone"));
        return 0;
    }
}
