/*
 * Runs a three-colour piping sequence. When this object's 2D trigger meets the object named
 * yellow, pink or green, that colour's coroutine slides the object into place, fills a UI image in
 * 100 steps and then unlocks the next colour's collider. The chain runs yellow, then pink, then
 * green, and green ends by revealing the next button a second later. GameManager.Instance.piping
 * records the last colour used as 2, 4 or 6.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class freshdecorate : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Resets the shared GameManager values when the scene starts, before any colour is used.
        GameManager.Instance.obj = -1;
        GameManager.Instance.piping = 0;
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Each colour's own BoxCollider2D is disabled as soon as it hits, so a later contact can't
    /// start its coroutine again. The pink and green colliders are enabled by the coroutine before
    /// them.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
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
            GameObject.Find("handgreen (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("green").GetComponent<BoxCollider2D>().enabled = false;
            StartCoroutine(greencream());
        }
    }
    /// <summary>
    /// Moves yellow to its local target in 0.2 s and waits 1 s. It then raises Image's fillAmount
    /// from 0.01 by 0.01 per step for 100 steps, ending near 1.0 (0.01 + 99 × 0.01). The tiny wait
    /// puts each step on a later frame, so the fill takes roughly 100 frames.
    /// </summary>
    IEnumerator yellowcream()
    {
        iTween.MoveTo(GameObject.Find("yellow"), iTween.Hash("position", new Vector3(-1.9f, -1.2f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        float fill_amount = 0.01f;
        for (int i = 0; i < 100; i++)
        {
            GameObject.Find("Image").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount += 0.01f;
            yield return new WaitForSeconds(0.000000000002f);
        }
        // After one more second, hides yellow and hands over to pink by enabling its collider and
        // the handgreen sprite.
        yield return new WaitForSeconds(1f);
        GameObject.Find("yellow").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("pink").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("handgreen").GetComponent<SpriteRenderer>().enabled = true;

    }
    /// <summary>
    /// Same pattern as yellowcream for pink, filling Image (1), then enabling green's collider and
    /// the handpink sprite.
    /// </summary>
    IEnumerator pinkcream()
    {
        iTween.MoveTo(GameObject.Find("pink"), iTween.Hash("position", new Vector3(-1.44f, -0.31f, -0.68f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        float fill_amount = 0.01f;
        for (int i = 0; i < 100; i++)
        {
            GameObject.Find("Image (1)").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount += 0.01f;
            yield return new WaitForSeconds(0.0000000000002f);
        }
        yield return new WaitForSeconds(1f);
        GameObject.Find("pink").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("green").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("handpink").GetComponent<SpriteRenderer>().enabled = true;
    }
    IEnumerator greencream()
    {
        iTween.MoveTo(GameObject.Find("green"), iTween.Hash("position", new Vector3(-0.83f, -1.04f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        float fill_amount = 0.01f;
        for (int i = 0; i < 100; i++)
        {
            GameObject.Find("Image (2)").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount += 0.01f;
            yield return new WaitForSeconds(0.0000000000002f);
        }
        // Unlike the other two colours, green is hidden right after the fill with no extra second,
        // and the chain ends by starting nextbutton.
        GameObject.Find("green").GetComponent<SpriteRenderer>().enabled = false;
        StartCoroutine(nextbutton());
    }
    IEnumerator nextbutton()
    {
        yield return new WaitForSeconds(1);
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled = true;
    }
}
