/*
 * Drives a twelve-item shopping task. When an item with a known tag enters this object's trigger,
 * the code plays a praise clip, hides that item's hint hand, tweens the item into its own local
 * slot over one second and removes its Drag so it can no longer be moved. A matching
 * handN_movement coroutine then waits one second, shows the next hint hand and enables the next
 * item's BoxCollider2D. This fixes the order: milk, salt, eggs, butter, purple, sugar, flour,
 * green, ketchup, baking soda, apple, brown sugar. The last item activates purchase and then shows
 * a message sprite.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class collider : MonoBehaviour {
    public GameObject hand;
    /// <summary>
    /// Shown only when the final brown sugar arrives; Start hides it so it cannot appear before the
    /// list is done.
    /// </summary>
    public GameObject purchase;
    // Use this for initialization
    void Start()
    {
        purchase.gameObject.SetActive(false);

    }

    // Update is called once per frame
    void Update () {
   
	}
    
    /// <summary>
    /// The tag chooses the step, but the object that is moved and stripped of Drag is found by name
    /// rather than taken from other. Each tag is therefore tied to one named scene object, and
    /// every branch is an independent if on the tag string.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.transform.tag == "milk")
        {
            GameObject.Find("Amazing (1)").GetComponent<AudioSource>().Play();
            Debug.Log("trigger");
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            // Milk slides to local (3.8, -1.8) over 1 s; later items get their own nearby targets,
            // for example salt at x 3.4 and eggs at x 3.1 on the same row.
            iTween.MoveTo(GameObject.Find("Milk"), iTween.Hash("position", new Vector3(3.8f,-1.8f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));

            // Drag is removed at once, while the tween is still moving the item, so the player
            // cannot pull it away from its slot.
            Destroy(GameObject.Find("Milk").GetComponent<Drag>());
            // The coroutine index is one ahead of the hand just hidden: milk hides hand and starts
            // hand1_movement, which reveals hand (1) for the salt.
            StartCoroutine(hand1_movement());
        }
        if (other.gameObject.transform.tag == "salt")
        {
            GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
            Debug.Log("trigger");
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Salt"), iTween.Hash("position", new Vector3(3.4f, -1.8f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("Salt").GetComponent<Drag>());
            StartCoroutine(hand2_movement());
        }
        if (other.gameObject.transform.tag == "eggs")
        {
            GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
            Debug.Log("trigger");
            GameObject.Find("hand (2)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Eggs"), iTween.Hash("position", new Vector3(3.1f, -1.8f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("Eggs").GetComponent<Drag>());
            StartCoroutine(hand3_movement());
        }
        if (other.gameObject.transform.tag == "butter")
        {
            Debug.Log("trigger");
            GameObject.Find("Great job (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (3)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Butter"), iTween.Hash("position", new Vector3(2.7f, -1.8f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("Butter").GetComponent<Drag>());
            StartCoroutine(hand4_movement());
        }
        if (other.gameObject.transform.tag == "purple")
        {
            GameObject.Find("nice (1)").GetComponent<AudioSource>().Play();
            Debug.Log("trigger");
            GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = false;
            // The purple item is the object named 1 (2), and its slot sits a little higher, at y
            // -1.45.
            iTween.MoveTo(GameObject.Find("1 (2)"), iTween.Hash("position", new Vector3(2.3f, -1.45f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("1 (2)").GetComponent<Drag>());

            StartCoroutine(hand5_movement());
        }
        if (other.gameObject.transform.tag == "sugar")
        {
            Debug.Log("trigger");
            GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (5)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Sugar"), iTween.Hash("position", new Vector3(2.35f, -1.9f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("Sugar").GetComponent<Drag>());
            StartCoroutine(hand6_movement());
        }
        if (other.gameObject.transform.tag == "flour")
        {
            Debug.Log("trigger");
            GameObject.Find("nice (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (6)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Flour (2)"), iTween.Hash("position", new Vector3(2.85f, -1.45f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("Flour (2)").GetComponent<Drag>());
            StartCoroutine(hand7_movement());
        }
        if (other.gameObject.transform.tag == "green")
        {
            Debug.Log("trigger");
            GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (7)").GetComponent<SpriteRenderer>().enabled = false;
            // The green tag moves the object named 20; ketchup below moves Bot.
            iTween.MoveTo(GameObject.Find("20"), iTween.Hash("position", new Vector3(3.45f, -1.32f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("20").GetComponent<Drag>());
            StartCoroutine(hand8_movement());
        }
        if (other.gameObject.transform.tag == "ketchup")
        {
            Debug.Log("trigger");
            GameObject.Find("nice (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (8)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Bot"), iTween.Hash("position", new Vector3(4.02f, -1.32f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("Bot").GetComponent<Drag>());
            StartCoroutine(hand9_movement());
        }
        if (other.gameObject.transform.tag == "bakingsoda")
        {
            Debug.Log("trigger");
            GameObject.Find("nice (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (9)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Baking-Powder (2)"), iTween.Hash("position", new Vector3(3.6f, -1.15f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("Baking-Powder (2)").GetComponent<Drag>());
            StartCoroutine(hand10_movement());
        }
        if (other.gameObject.transform.tag == "apple")
        {
            Debug.Log("trigger");
            GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (10)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("apple (1)"), iTween.Hash("position", new Vector3(2.69f, -1.25f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("apple (1)").GetComponent<Drag>());
            StartCoroutine(hand11_movement());
        }
        if (other.gameObject.transform.tag == "brownsugar")
        {
            Debug.Log("trigger");
            GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (11)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Brown-Sugar"), iTween.Hash("position", new Vector3(2.61f, -1.89f, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(GameObject.Find("Brown-Sugar").GetComponent<Drag>());
            // Brown sugar is the last step, so instead of unlocking another item it activates
            // purchase and starts the closing message.
            purchase.gameObject.SetActive(true);
            StartCoroutine(puchased_completed());
        }
    }

     /// <summary>
     /// The one-second delay matches the 1 s tween, so the next hint appears as the current item
     /// settles; enabling Salt's collider is what lets the salt branch fire.
     /// </summary>
     IEnumerator hand1_movement()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Salt").GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Unlocks the eggs after the salt: shows hand (2) and enables the Eggs collider.
    /// </summary>
    IEnumerator hand2_movement()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (2)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Eggs").GetComponent<BoxCollider2D>().enabled = true;
    }
    IEnumerator hand3_movement()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (3)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Butter").GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Unlocks the purple item, named 1 (2), after the butter.
    /// </summary>
    IEnumerator hand4_movement()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("1 (2)").GetComponent<BoxCollider2D>().enabled = true;
    }
    IEnumerator hand5_movement()
    {

        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (5)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Sugar").GetComponent<BoxCollider2D>().enabled = true;
    }
    IEnumerator hand6_movement()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (6)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Flour (2)").GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Unlocks the green item, named 20, after the flour.
    /// </summary>
    IEnumerator hand7_movement()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (7)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("20").GetComponent<BoxCollider2D>().enabled = true;
    }
    IEnumerator hand8_movement()
    {

        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (8)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Bot").GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Unlocks the baking soda after the ketchup.
    /// </summary>
    IEnumerator hand9_movement()
    {

        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (9)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Baking-Powder (2)").GetComponent<BoxCollider2D>().enabled = true;
    }
    IEnumerator hand10_movement()
    {

        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (10)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("apple (1)").GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Unlocks Brown-Sugar, the item whose arrival completes the list.
    /// </summary>
    IEnumerator hand11_movement()
    {

        yield return new WaitForSeconds(1f);
        GameObject.Find("hand (11)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Brown-Sugar").GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Shows the purchase msg sprite 1.5 s after the brown sugar arrives, following the purchase
    /// object activated on contact.
    /// </summary>
    IEnumerator puchased_completed()
    {
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("purchase msg").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1.5f);

    }
}
