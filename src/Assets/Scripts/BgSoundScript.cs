using UnityEngine;

public class BgSoundScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Keeps this object alive when a new scene loads.
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
