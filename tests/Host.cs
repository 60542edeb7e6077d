// The test host: it does the part of Unity's scene files, making the objects that a scene script
// finds by name, and delivers the player's drops as messages. The stand-in's world is static, so the
// tests run one at a time.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    // Scene objects with the components that the scripts get from them; their sprites start hidden.
    public static void Objects(params string[] names)
    {
        foreach (string name in names)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<SpriteRenderer>().enabled = false;
            go.AddComponent<BoxCollider2D>();
            go.AddComponent<AudioSource>();
            go.AddComponent<ParticleSystem>();
            go.AddComponent<Animation>();
            go.AddComponent<Animator>();
            go.AddComponent<Image>();
            go.AddComponent<tk2dButton>();
        }
    }

    public static T Script<T>() where T : MonoBehaviour, new()
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    // A drop of the item on the target that holds the scene script.
    public static void Drop(Component script, string item)
    {
        // The item must have been made by Objects: GameObject.Find gives null for an unknown name
        // and the call then throws. Every script on the target with an OnTriggerEnter2D method
        // receives the collider.
        script.gameObject.SendMessage("OnTriggerEnter2D", GameObject.Find(item).GetComponent<Collider2D>());
    }

    public static bool Shown(string name)
    {
        // Only the sprite's enabled flag counts; the object stays active either way.
        return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled;
    }
}
