/*
 * Runs a decorating sequence driven by 2D trigger hits on this object. Three piping bags each fill
 * two UI images in turn. Six flower pieces are then placed one after another, after which the bowl
 * slides away and a next button appears. OnTriggerEnter2D matches the touching object by name,
 * locks its collider, and hands off either to a coroutine or to the next flower's collider, so
 * steps advance only in the order colliders get enabled. Each second-pass coroutine brings the
 * next bag to the rest point (2.44, -1.15) and resets the shared count. Every scene object is
 * looked up with GameObject.Find, which only returns active objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class creamydecor : MonoBehaviour
{
    /// <summary>
    /// Number of touches by the current bag: 1 runs its first-pass coroutine and 2 its second. All
    /// three bags share it, and it is set back to 0 at the end of each second pass so the next bag
    /// starts again at 1.
    /// </summary>
    public int count;
    void Start()
    {
        // Start runs before the first frame, so these GameManager values are in place before any
        // trigger can fire.
        GameManager.Instance.obj = -1;
        GameManager.Instance.piping = 10;
    }
    void Update()
    {
    }
    /// <summary>
    /// Each branch compares the entering object's name exactly, so renaming a scene object silently
    /// stops its step. Bag branches disable the bag's own collider at once so it cannot re-enter
    /// and bump count again while its coroutine runs; the coroutine turns the collider back on when
    /// it ends.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {

        Debug.Log(other.transform.name);
        if (other.gameObject.transform.name == "pinkbag")
        {
            count++;
            GameManager.Instance.hand = 36;
            GameObject.Find("pinkbag").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = false;
            // Example: pinkbag's first touch makes count 1 and fills Image; once pinkcream
            // re-enables the collider, a second touch makes it 2 and fills Image (1).
            if (count == 1)
            {
                StartCoroutine(pinkcream());
            }
            if (count == 2)
            {
                StartCoroutine(pinkcream1());
            }
        }
        if (other.gameObject.transform.name == "seabag")
        {
            count++;
            GameManager.Instance.hand = 36;
            GameObject.Find("seabag").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = false;
            if (count == 1)
            {
                StartCoroutine(seacream());
            }
            if (count == 2)
            {
                StartCoroutine(seacream1());
            }
        }
        if (other.gameObject.transform.name == "greenbag")
        {
            count++;
            GameManager.Instance.hand = 36;
            GameObject.Find("greenbag").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = false;
            if (count == 1)
            {
                StartCoroutine(greencream());
            }
            if (count == 2)
            {
                StartCoroutine(greencream1());
            }
        }

        // Flower branches form a chain: each tweens its flower to a fixed spot over 0.5 s, turns
        // off its own collider and turns on the next one's, in the order FLower, FLower (1),
        // FLower2, FLower2 (1), FLower3, FLower3(1).
        if (other.gameObject.transform.name == "FLower")
        {
            Debug.Log("trigger");
            GameManager.Instance.hand = 36;
            // hnbag is hidden here and shown again at the end of this same call, so the net result
            // for the frame is hnbag visible and hntry hidden.
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = false;
            // "islocal" makes these coordinates relative to the flower's parent, so moving the
            // parent shifts where the flower lands.
            iTween.MoveTo(GameObject.Find("FLower"), iTween.Hash("position", new Vector3(-5.37f, 1.85f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));





            GameObject.Find("FLower").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("FLower (1)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
            // transform here is this component's own object, not the flower; it moves under this
            // step's image, and each later flower step moves it under the next image.
            transform.parent = GameObject.Find("Image").transform;

        }

        if (other.gameObject.transform.name == "FLower (1)")
        {
            GameManager.Instance.hand = 36;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("FLower (1)"), iTween.Hash("position", new Vector3(-5.88f, 0.1682355f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));





            GameObject.Find("FLower (1)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("FLower2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
            transform.parent = GameObject.Find("Image (1)").transform;
        }

        if (other.gameObject.transform.name == "FLower2")
        {
            GameManager.Instance.hand = 36;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("FLower2"), iTween.Hash("position", new Vector3(-4.13f, 1.71f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));





            GameObject.Find("FLower2").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("FLower2 (1)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
            transform.parent = GameObject.Find("Image (2)").transform;
        }

        if (other.gameObject.transform.name == "FLower2 (1)")
        {
            GameManager.Instance.hand = 36;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("FLower2 (1)"), iTween.Hash("position", new Vector3(-4.14f, 0.34f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));





            GameObject.Find("FLower2 (1)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("FLower3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
            transform.parent = GameObject.Find("Image (3)").transform;
        }

        if (other.gameObject.transform.name == "FLower3")
        {
            GameManager.Instance.hand = 36;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("FLower3"), iTween.Hash("position", new Vector3(-2.9f, 1.69f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));





            GameObject.Find("FLower3").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("FLower3(1)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
            transform.parent = GameObject.Find("Image (4)").transform;
        }

        if (other.gameObject.transform.name == "FLower3(1)")
        {
            GameManager.Instance.hand = 36;
            GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("FLower3(1)"), iTween.Hash("position", new Vector3(-0.65f, -1.32f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("FLower3(1)").GetComponent<BoxCollider2D>().enabled = false;
            transform.parent = GameObject.Find("Image (5)").transform;
            // The last flower has no successor collider to enable; the ending coroutine takes over
            // instead.
            StartCoroutine(last());
        }
    }
    /// <summary>
    /// Detaches all six flowers from their parents first, so later moves of those parents leave
    /// them in place. After one second the Bowl starts a 2 s tween to x = 7, and the button is
    /// switched on one second later while the bowl is still moving. Both the sprite renderer and
    /// the tk2dButton component are enabled, so the button is both shown and active.
    /// </summary>
    IEnumerator last()
    {
        GameObject.Find("FLower").transform.parent = null;
        GameObject.Find("FLower3(1)").transform.parent = null;
        GameObject.Find("FLower2 (1)").transform.parent = null;
        GameObject.Find("FLower2").transform.parent = null;
        GameObject.Find("FLower (1)").transform.parent = null;
        GameObject.Find("FLower3").transform.parent = null;
        yield return new WaitForSeconds(1);
        iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position", new Vector3(7, -1.54f, 0f), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1);
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// First pass of the pink bag: tween to the upper spot, fill Image, return to the rest point,
    /// then show hnbag and re-enable pinkbag's collider so it can come back for the second pass.
    /// </summary>
    IEnumerator pinkcream()
    {
        iTween.MoveTo(GameObject.Find("pinkbag"), iTween.Hash("position", new Vector3(-2.24f, 0.51f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1);

        // fillAmount starts at 0.01 and gains 0.01 per step. Image clamps fillAmount to 0–1, so
        // the image is full after 100 steps (0.01 + 99 × 0.01 = 1.0) and stays full for the
        // remaining ones. The tiny wait makes each step last one frame, so the fill runs about 200
        // frames and its speed follows the frame rate.
        float fill_amount = 0.01f;
        for (int i = 0; i < 200; i++)
        {
            GameObject.Find("Image").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount = fill_amount + 0.01f;
            yield return new WaitForSeconds(0.0000000000000002f);
        }

        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("pinkbag"), iTween.Hash("position", new Vector3(2.44f, -1.15f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1);
        GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pinkbag").GetComponent<BoxCollider2D>().enabled = true;
    }


    /// <summary>
    /// Second pass: fills Image (1) below the first, then sends pinkbag off to x = 6 and brings
    /// seabag to the rest point, handing the sequence to the sea bag. count is reset last, so
    /// seabag's first touch reads 1.
    /// </summary>
    IEnumerator pinkcream1()
    {
        iTween.MoveTo(GameObject.Find("pinkbag"), iTween.Hash("position", new Vector3(-2.24f, -1.08f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1);

        float fill_amount = 0.01f;
        for (int i = 0; i < 200; i++)
        {
            GameObject.Find("Image (1)").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount = fill_amount + 0.01f;
            yield return new WaitForSeconds(0.0000000000000002f);
        }

        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("pinkbag"), iTween.Hash("position", new Vector3(2.44f, -1.15f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        // Each 0.5 s wait outlasts the 0.3 s tween before it, so a move finishes before the next
        // one starts.
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("pinkbag"), iTween.Hash("position", new Vector3(6f, -1.15f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));


        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("seabag"), iTween.Hash("position", new Vector3(2.44f, -1.15f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pinkbag").GetComponent<BoxCollider2D>().enabled = true;
        count = 0;

    }

    /// <summary>
    /// First pass of the sea bag, filling Image (2); its waits are shorter (0.3 s) than the pink
    /// bag's.
    /// </summary>
    IEnumerator seacream()
    {
        iTween.MoveTo(GameObject.Find("seabag"), iTween.Hash("position", new Vector3(-1.12f, -0.02f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.3f);

        float fill_amount = 0.01f;
        for (int i = 0; i < 200; i++)
        {
            GameObject.Find("Image (2)").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount = fill_amount + 0.01f;
            yield return new WaitForSeconds(0.0000000000000002f);
        }

        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(GameObject.Find("seabag"), iTween.Hash("position", new Vector3(2.44f, -1.15f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("seabag").GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Second sea pass: fills Image (5), holds, sends seabag off to x = 6, then brings greenbag to
    /// the rest point and resets count for it.
    /// </summary>
    IEnumerator seacream1()
    {

        iTween.MoveTo(GameObject.Find("seabag"), iTween.Hash("position", new Vector3(-1.12f, -1.01f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);

        float fill_amount = 0.01f;
        for (int i = 0; i < 200; i++)
        {
            GameObject.Find("Image (5)").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount = fill_amount + 0.01f;
            yield return new WaitForSeconds(0.0000000000000002f);
        }

        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("seabag"), iTween.Hash("position", new Vector3(2.44f, -1.15f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        // The 2 s pause keeps seabag at the rest point before it leaves, longer than the pink
        // bag's 0.5 s.
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("seabag"), iTween.Hash("position", new Vector3(6f, -1.15f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(1);
        iTween.MoveTo(GameObject.Find("greenbag"), iTween.Hash("position", new Vector3(2.44f, -1.15f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("seabag").GetComponent<BoxCollider2D>().enabled = true;
        count = 0;
    }


    /// <summary>
    /// First pass of the green bag, filling Image (3) and returning the bag to the rest point with
    /// its collider re-enabled.
    /// </summary>
    IEnumerator greencream()
    {
        iTween.MoveTo(GameObject.Find("greenbag"), iTween.Hash("position", new Vector3(0.07f, 0.25f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);

        float fill_amount = 0.01f;
        for (int i = 0; i < 200; i++)
        {
            GameObject.Find("Image (3)").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount = fill_amount + 0.01f;
            yield return new WaitForSeconds(0.0000000000000002f);
        }

        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("greenbag"), iTween.Hash("position", new Vector3(2.44f, -1.15f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1);
        GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("greenbag").GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Final bag pass: fills Image (4), sends greenbag off, and moves the Bowl instead of bringing
    /// in another bag.
    /// </summary>
    IEnumerator greencream1()
    {
        iTween.MoveTo(GameObject.Find("greenbag"), iTween.Hash("position", new Vector3(0.07f, -1.2f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);


        float fill_amount = 0.01f;
        for (int i = 0; i < 200; i++)
        {
            GameObject.Find("Image (4)").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount = fill_amount + 0.01f;
            yield return new WaitForSeconds(0.0000000000000002f);
        }

        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("greenbag"), iTween.Hash("position", new Vector3(2.44f, -1.15f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("greenbag"), iTween.Hash("position", new Vector3(6f, -1.15f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        // The Bowl slides to x = 2.51 here; last() later moves it on to x = 7.
        iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position", new Vector3(2.51f, -1.54f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        // count is reset before greenbag's collider comes back on, so a later touch reads 1 again.
        count = 0;
        GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("greenbag").GetComponent<BoxCollider2D>().enabled = true;

    }

}
