/*
 * Runs a timed cooking sequence driven by trigger contacts: the pot first, then butter, brown
 * sugar and milk. OnTriggerEnter2D matches the entering object's name, hides the hint hands,
 * tweens that object to a fixed local pose and starts a coroutine. After its delays, each
 * coroutine reveals the next hint hand and enables the next item's BoxCollider2D, so the steps
 * open one after another. Step numbers go into the shared GameManager.Instance.hand. Every lookup
 * uses GameObject.Find with an exact name, so those scene objects must exist under these names.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class colider_8 : MonoBehaviour 
{
   

    // Use this for initialization
    void Start()
    {
        // Sets the shared step marker to -1 before any ingredient has arrived; every copy of this
        // component does this in its own Start, including the one handbutter adds to Pot.
        GameManager.Instance.hand = -1;
       
    }

    // Update is called once per frame
    void Update()
    {
       
        
    }
    /// <summary>
    /// Each branch compares the other object's name with an exact string, so a renamed scene object
    /// never matches; a collider has a single name, so at most one branch runs per contact.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.transform.name == "Pot")
        {
            // The values 1, 3, 5 and 7 mark the pot, butter, sugar and milk steps, in that order.
            GameManager.Instance.hand = 1;
            GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("handpot").GetComponent<SpriteRenderer>().enabled = false;
            // Snaps Pot to its stove spot in local space over 0.3 s with no easing.
            iTween.MoveTo(GameObject.Find("Pot"), iTween.Hash("position", new Vector3(-1.986f, -1.39f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

            StartCoroutine(handbutter());
        }
        if (other.gameObject.transform.name == "butterbox")
        {

            GameManager.Instance.hand = 3;
            GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand_butter").GetComponent<SpriteRenderer>().enabled = false;
            iTween.RotateTo(GameObject.Find("butterbox"), iTween.Hash("rotation", new Vector3(1.466f, 0.453f, 17.367f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

            iTween.MoveTo(GameObject.Find("butterbox"), iTween.Hash("position", new Vector3(-0.9f, -0.71f,-7.31f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
            // Disabling the box's collider at once stops a second contact from restarting the
            // butter step while the tween is still running.
            GameObject.Find("butterbox").GetComponent<BoxCollider2D>().enabled = false;
           
            StartCoroutine(openButter());
        }

        if (other.gameObject.transform.name == "Brown-Sugaar")
        {
            GameManager.Instance.hand = 5;
            GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("handbrownsugar").GetComponent<SpriteRenderer>().enabled = false;
            iTween.RotateTo(GameObject.Find("Brown-Sugaar"), iTween.Hash("rotation", new Vector3(0.504f, 21.399f, 111.28f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("Brown-Sugaar"), iTween.Hash("position", new Vector3(-1.27f, -0.27f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Brown-Sugaar").GetComponent<BoxCollider2D>().enabled = false;
            StartCoroutine(MoveSugar());
        }

        if (other.gameObject.transform.name == "Mi")
        {
             GameManager.Instance.hand = 7;
            GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand_milk").GetComponent<SpriteRenderer>().enabled = false;
            iTween.RotateTo(GameObject.Find("Mi"), iTween.Hash("rotation", new Vector3(0.504f, 21.399f, 111.28f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("Mi"), iTween.Hash("position", new Vector3(-1.27f, 0.04f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Mi").GetComponent<BoxCollider2D>().enabled = false;

            StartCoroutine(MoveMilk());
        }
    }
    /// <summary>
    /// One second after the pot lands, opens the butter step and turns Pot into a fixed receiver
    /// for the later ingredients.
    /// </summary>
    IEnumerator handbutter()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand_butter").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("butterbox").GetComponent<BoxCollider2D>().enabled = true;

        // Removing Drag stops the player from moving the pot any further.
        Destroy(GameObject.Find("Pot").GetComponent<Drag>());

        // A kinematic Rigidbody2D with zero gravity keeps Pot in place. It also gives Unity a body
        // to report trigger contacts to the colider_8 added below, so butterbox, Brown-Sugaar and
        // Mi can be detected when they touch Pot.
        GameObject.Find("Pot").AddComponent<Rigidbody2D>();
        GameObject.Find("Pot").GetComponent<Rigidbody2D>().gravityScale = 0;
        GameObject.Find("Pot").GetComponent<Rigidbody2D>().isKinematic = true;
        GameObject.Find("Pot").AddComponent<colider_8>();
    }
    /// <summary>
    /// Fills the UI Image named Image from 0.01 up to 1.00 in 100 steps of 0.01, then empties it
    /// and swaps the box sprite for the butter piece.
    /// </summary>
    IEnumerator openButter()
        {

            float fill_amount = 0.01f;
        for (int i = 0; i < 100; i++) 
        {
                GameObject.Find("Image").GetComponent<Image>().fillAmount = fill_amount;
                fill_amount = fill_amount + 0.01f;
            // A wait this short resumes on the next frame, so the fill takes about 100 frames
            // rather than a fixed time.
            yield return new WaitForSeconds(0.0000000002f);

            }
            GameObject.Find("Image").GetComponent<Image>().fillAmount = 0;

            GameObject.Find("buttterpiece").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("butterbox").GetComponent<SpriteRenderer>().enabled = false;

            


            // One second later the brown sugar step unlocks: its hint shows and its collider is
            // enabled.
            yield return new WaitForSeconds(1f);
            GameObject.Find("handbrownsugar").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Brown-Sugaar").GetComponent<BoxCollider2D>().enabled = true;

        }
   /// <summary>
   /// Plays part_thrd for one second as the sugar pours, then shows the object named sprite and
   /// hides the sugar packet. The milk step unlocks 4 s after the contact.
   /// </summary>
   IEnumerator MoveSugar()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("sprite").GetComponent<SpriteRenderer>().enabled = true;

        yield return new WaitForSeconds(1f);
        GameObject.Find("Brown-Sugaar").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(1f);


        GameObject.Find("hand_milk").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Mi").GetComponent<BoxCollider2D>().enabled = true;

    }
   /// <summary>
   /// Uses the same pouring pattern with part_thrd (1). Bowl-Sprite replaces the loose sprites 4.5
   /// s after the contact, and Next-Btn appears at 6 s (0.5 + 1 + 1 + 0.5 + 1.5 + 1.5).
   /// </summary>
   IEnumerator MoveMilk()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(1f);
        GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("sprite").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1f);
        GameObject.Find("Brown-Sugaar").GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Mi").GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(1.5f);
        GameObject.Find("Bowl-Sprite").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("sprite").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("buttterpiece").GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(1.5f);
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
        

    }
}
