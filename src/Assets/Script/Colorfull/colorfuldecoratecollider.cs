/*
 * Runs the decorating stage as three chains of trigger steps, each coroutine enabling the next
 * object's collider when it ends. The cream chain goes yellow, pink, green, each filling its own
 * Image bar. The topping chain goes Decorate1, Decorate3, Decorate2 and ends with Bowl leaving and
 * Plate2 arriving. The fruit chain goes Orange, Choclate, Strawbery and ends with Plate2 leaving
 * and Next-Btn being enabled. GameManager.Instance.piping is set to 2, 4 or 6 as each cream starts
 * and goes back to 0 after Decorate1. Placed items are parented under Wrapper1, Wrapper2 or
 * Wrapper3 and afterwards move with that wrapper.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
#pragma warning disable CS0618

public class colorfuldecoratecollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Both shared values start cleared: obj at -1 and piping at 0 until a cream is touched.
        GameManager.Instance.obj = -1;
        GameManager.Instance.piping = 0;
    }

    // Update is called once per frame
    void Update()
    {
     
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        // Cream branches switch off their own collider at once, so repeated contacts during the
        // animation cannot start a second copy of the coroutine.
        if (other.gameObject.transform.name == "yellow")
        {
            GameManager.Instance.piping = 2;
            GameObject.Find("yellow").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("handyellow (1)").GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(yellowcream());


        }

        if (other.gameObject.transform.name == "pink")
        {
            GameManager.Instance.piping = 4;
            GameObject.Find("pink").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("handpink (1)").GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(pinkcream());


        }

        if (other.gameObject.transform.name == "green")
        {
            GameManager.Instance.piping = 6;
            GameObject.Find("green").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("handgreen (1)").GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(greencream());


        }

        if (other.gameObject.transform.name == "Decorate1")
        {
            GameObject.Find("handyellow (1)").GetComponent<SpriteRenderer>().enabled = false;

            StartCoroutine(yellowdecor());


        }

        if (other.gameObject.transform.name == "Decorate3")
        {
            GameObject.Find("handpink (1)").GetComponent<SpriteRenderer>().enabled = false;

            StartCoroutine(pinkdecor());

        }

        if (other.gameObject.transform.name == "Decorate2")
        {
            GameObject.Find("handgreen (1)").GetComponent<SpriteRenderer>().enabled = false;

            StartCoroutine(greendecor());
        }

        if (other.gameObject.transform.name == "Choclate")
        {

            StartCoroutine(movechoclate());

        }

        if (other.gameObject.transform.name == "Strawbery")
        {

            StartCoroutine(movestrawberry());

        }


        if (other.gameObject.transform.name == "Orange")
        {

            StartCoroutine(moveorange());

        }


    }

    /// <summary>
    /// The chocolate moves under its current parent first and is reparented after 0.5 s. Assigning
    /// transform.parent keeps the world position, so it stays where it landed and then follows
    /// Wrapper1.
    /// </summary>
    IEnumerator movechoclate()
    {
        iTween.MoveTo(GameObject.Find("Choclate"), iTween.Hash("position", new Vector3(-2.78f, 1.32f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Strawbery").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("handyellow").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Choclate").transform.parent = GameObject.Find("Wrapper1").transform;

    }

    IEnumerator movestrawberry()
    {
        // Here the parent changes before the move, so with islocal true the target (0.032, 0.94)
        // is measured from Wrapper3.
        GameObject.Find("Strawbery").transform.parent = GameObject.Find("Wrapper3").transform;
        iTween.MoveTo(GameObject.Find("Strawbery"), iTween.Hash("position", new Vector3(0.032f, 0.94f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);
        // Plate2 slides to x 7.9, the same spot greendecor sends Bowl to.
        iTween.MoveTo(GameObject.Find("Plate2"), iTween.Hash("position", new Vector3(7.9f, -0.1495f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(2f);
        // The sprite and the tk2dButton component are enabled together, so the button becomes
        // visible and usable at the same time.
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled = true;

    }

    /// <summary>
    /// First link of the fruit chain: once the orange is placed, Choclate's collider is switched
    /// on.
    /// </summary>
    IEnumerator moveorange()
    {
        iTween.MoveTo(GameObject.Find("Orange"), iTween.Hash("position", new Vector3(-3.2f, 0.57f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Choclate").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("handyellow").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Orange").transform.parent = GameObject.Find("Wrapper1").transform;

    }

    /// <summary>
    /// Slides the yellow bag into place, then steps the "Image" bar once per frame for 200 steps.
    /// fill_amount reaches about 1.00 at step 100 and 2.00 at step 200.
    /// </summary>
    IEnumerator yellowcream()
    {
        iTween.MoveTo(GameObject.Find("yellow"), iTween.Hash("position", new Vector3(-1.9f, -1.2f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);
        float fill_amount = 0.01f;

        for (int i = 0; i < 200; i++)
        {
            GameObject.Find("Image").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount = fill_amount + 0.01f;
            yield return new WaitForSeconds(2e-16f);

        }
        yield return new WaitForSeconds(1);
        GameObject.Find("yellow").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("pink").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("handgreen").GetComponent<SpriteRenderer>().enabled = true;

    }

    /// <summary>
    /// Same pattern as yellowcream with the pink bag and "Image (1)", then unlocks green.
    /// </summary>
    IEnumerator pinkcream()
    {
        iTween.MoveTo(GameObject.Find("pink"), iTween.Hash("position", new Vector3(-1.44f, -0.31f, -0.68f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(1f);
        float fill_amount = 0.01f;

        for (int i = 0; i < 200; i++)
        {
            GameObject.Find("Image (1)").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount = fill_amount + 0.01f;
            yield return new WaitForSeconds(2e-16f);

        }
        yield return new WaitForSeconds(1);

        GameObject.Find("pink").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("green").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("handpink").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Last cream: after the green bar runs, waits 2 s, slides Bowl to (0.85, -1.7304), then shows
    /// the hand hint.
    /// </summary>
    IEnumerator greencream()
    {
        iTween.MoveTo(GameObject.Find("green"), iTween.Hash("position", new Vector3(-0.83f, -1.04f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(1f);
        float fill_amount = 0.01f;

        for (int i = 0; i < 200; i++)
        {
            GameObject.Find("Image (2)").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount = fill_amount + 0.01f;
            yield return new WaitForSeconds(2e-16f);

        }
        yield return new WaitForSeconds(1);

        GameObject.Find("green").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position", new Vector3(0.85f, -1.7304f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);


        GameObject.Find("handyellow").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Reparents before the move, so (-0.051, 0.327) is local to Wrapper1; then clears piping and
    /// unlocks Decorate3.
    /// </summary>
    IEnumerator yellowdecor()
    {
        GameObject.Find("Decorate1").transform.parent = GameObject.Find("Wrapper1").transform;
        iTween.MoveTo(GameObject.Find("Decorate1"), iTween.Hash("position", new Vector3(-0.051f, 0.327f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Decorate3").GetComponent<BoxCollider2D>().enabled = true;
        GameManager.Instance.piping = 0;
        GameObject.Find("handyellow").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Moves under the current parent first and reparents to Wrapper2 after 1 s, keeping the world
    /// position where it landed.
    /// </summary>
    IEnumerator pinkdecor()
    {
        iTween.MoveTo(GameObject.Find("Decorate3"), iTween.Hash("position", new Vector3(-2.68f, 0.84f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(1f);
        GameObject.Find("Decorate3").transform.parent = GameObject.Find("Wrapper2").transform;
        GameObject.Find("Decorate2").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("handyellow").GetComponent<SpriteRenderer>().enabled = true;

    }

    /// <summary>
    /// Ends the topping chain: places Decorate2 under Wrapper3, then at 0.5 s intervals sends Bowl
    /// to x 7.9 and brings Plate2 to (0.93, -1.93).
    /// </summary>
    IEnumerator greendecor()
    {
        GameObject.Find("Decorate2").transform.parent = GameObject.Find("Wrapper3").transform;
        iTween.MoveTo(GameObject.Find("Decorate2"), iTween.Hash("position", new Vector3(0.012f, 0.41f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position", new Vector3(7.9f, -0.1495f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Plate2"), iTween.Hash("position", new Vector3(0.93f, -1.93f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("handyellow").GetComponent<SpriteRenderer>().enabled = true;

    }




}
