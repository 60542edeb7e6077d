/*
 * Drives a step where seven cupcakes are placed one at a time, in a fixed order. Each cupcake
 * reaching this object's trigger is locked in place, tweened to its slot and unlocks the next
 * one's collider. A guide arrow moves through three positions, shown again 0.5 s after each
 * placement. When the fourth cupcake is placed, the last three slide to a column at x = 3.43, and
 * placing the seventh shows a Next button after 2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class fresh_prepare : MonoBehaviour
{
  
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.bottom);
        GameManager.Instance.obj = -1;
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Object names are distinct, so at most one branch matches per call. Cupcakes whose collider
    /// is still disabled cannot trigger, which keeps the order fixed.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
            // For Cup-Cake 1
            if (other.gameObject.transform.name == "Cup-Cake")
            {
                // Turning off the collider first stops the same cupcake from triggering again
                // while it tweens.
                GameObject.Find("Cup-Cake").GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().enabled = false;
                // Moves to a local position over 0.3 s. The arrow stays hidden until MoveArrow
                // shows it again 0.5 s later, after the tween has ended.
                iTween.MoveTo(GameObject.Find("Cup-Cake"), iTween.Hash("position", new Vector3(-2.52f, 0.94f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
                StartCoroutine(MoveArrow1());
                
                // Unlocks only the next cupcake in the sequence.
                GameObject.Find("Cup-Cake (1)").GetComponent<BoxCollider2D>().enabled = true;

            }

            // For Cup-Cake 2
            if (other.gameObject.transform.name == "Cup-Cake (1)")
            {
                GameObject.Find("Cup-Cake (1)").GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("Cup-Cake (1)"), iTween.Hash("position", new Vector3(-1.41f, 1.57f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
                StartCoroutine(MoveArrow2());
                GameObject.Find("Cup-Cake (2)").GetComponent<BoxCollider2D>().enabled = true;

            }

            // For Cup-Cake 3
            if (other.gameObject.transform.name == "Cup-Cake (2)")
            {
                GameObject.Find("Cup-Cake (2)").GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("Arrow (1)").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("Cup-Cake (2)"), iTween.Hash("position", new Vector3(-2.31f, -0.33f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
                StartCoroutine(MoveArrow3());
                GameObject.Find("Cup-Cake (3)").GetComponent<BoxCollider2D>().enabled = true;

            }

            // For Cup-Cake 4
            if (other.gameObject.transform.name == "Cup-Cake (3)")
            {
                GameObject.Find("Cup-Cake (3)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Arrow (2)").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("Cup-Cake (3)"), iTween.Hash("position", new Vector3(-1.41f, -0.98f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
                // Starts the staggered slide of cupcakes (4)–(6). Each of those still becomes
                // draggable in turn.
                StartCoroutine(Movecupcakes());
                // The arrow cycle wraps here from "Arrow (2)" back to "Arrow".
                StartCoroutine(MoveArrow1());
                GameObject.Find("Cup-Cake (4)").GetComponent<BoxCollider2D>().enabled = true;

            }

            // For Cup-Cake 5
            if (other.gameObject.transform.name == "Cup-Cake (4)")
            {
                GameObject.Find("Cup-Cake (4)").GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("Cup-Cake (4)"), iTween.Hash("position", new Vector3(-1.45f, 0.35f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
                StartCoroutine(MoveArrow2());
                GameObject.Find("Cup-Cake (5)").GetComponent<BoxCollider2D>().enabled = true;

            }

            // For Cup-Cake 6
            if (other.gameObject.transform.name == "Cup-Cake (5)")
            {
                GameObject.Find("Cup-Cake (5)").GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("Arrow (1)").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("Cup-Cake (5)"), iTween.Hash("position", new Vector3(-0.34f, 0.88f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(MoveArrow3());
                GameObject.Find("Cup-Cake (6)").GetComponent<BoxCollider2D>().enabled = true;

        }

            // For Cup-Cake 7
            if (other.gameObject.transform.name == "Cup-Cake (6)")
            {
                GameObject.Find("Cup-Cake (6)").GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("Arrow (2)").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("Cup-Cake (6)"), iTween.Hash("position", new Vector3(-0.5f, -0.34f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
                // This is the last cupcake, so no collider is enabled and no arrow comes back.
                // Only the Next button follows.
                StartCoroutine(nextbutton());

        }

    }
    /// <summary>
    /// Waits 2 s, then shows the Next button and makes it clickable.
    /// </summary>
    IEnumerator nextbutton()
    {
        yield return new WaitForSeconds(2.0f);
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled = true;

    }
    /// <summary>
    /// Each MoveArrow coroutine re-shows one arrow after 0.5 s. Together, the three cover the arrow
    /// positions "Arrow", "Arrow (1)" and "Arrow (2)".
    /// </summary>
    IEnumerator MoveArrow1()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().enabled = true;
    }
    IEnumerator MoveArrow2()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Arrow (1)").GetComponent<SpriteRenderer>().enabled = true;
    }
    IEnumerator MoveArrow3()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Arrow (2)").GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Tweens cupcakes (4), (5) and (6) to y = 1.5, 0.23 and −1.24, starting at 0.5 s, 1.0 s and
    /// 1.5 s. The coroutine ends at 2.0 s.
    /// </summary>
    IEnumerator Movecupcakes()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Cup-Cake (4)"), iTween.Hash("position", new Vector3(3.43f, 1.5f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Cup-Cake (5)"), iTween.Hash("position", new Vector3(3.43f, 0.23f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Cup-Cake (6)"), iTween.Hash("position", new Vector3(3.43f, -1.24f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Leaves this step by loading the "freshcookingselection" scene.
    /// </summary>
    public void loadscene()
    {
        SceneManager.LoadScene("freshcookingselection");
    }
}
