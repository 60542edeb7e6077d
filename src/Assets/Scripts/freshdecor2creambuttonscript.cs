/*
 * Drives a four-step pick screen. Each pick method shows one sprite from its group, hides the rest
 * of that group and records the group number in counter. forward and backward swap between the
 * four thinking panels, using counter to tell whether a pick has been made on the current step.
 * Once a tie pick exists, done locks both arrow buttons and reveals the next button a second
 * later. Every sprite lookup goes through GameObject.Find by name, so those objects must exist and
 * be active in the scene when a method runs.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class freshdecor2creambuttonscript : MonoBehaviour
{
    /// <summary>
    /// Number of the last group picked from: 1 cream, 2 decor, 3 fruit, 4 tie. forward, backward
    /// and done all read it. It starts at its Inspector value, and while it is 0, forward does
    /// nothing.
    /// </summary>
    public int counter;

    /// <summary>
    /// Panels are shown one at a time, in the order thinking, thinking1, thinking2, thinking3.
    /// forward and backward hide one panel and show its neighbour.
    /// </summary>
    public GameObject thinking;
    public GameObject thinking1;
    public GameObject thinking2;
    public GameObject thinking3;
    // Start is called before the first frame update
    void Start()
    {
        // Shows the first panel on load and leaves the other panels as the scene has them.
        thinking.gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Enables only sprite 10 (1) out of the four cream sprites. cream2 to cream4 do the same for
    /// their own sprite, so after any of these calls exactly one of the four is enabled.
    /// </summary>
    public void cream1()
    {
        // Setting counter to 1 lets forward move from the first panel to thinking1.
        counter = 1;
        GameObject.Find("10 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("11 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("12 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("13 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void cream2()
    {
        counter = 1;
        GameObject.Find("11 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("10 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("12 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("13 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void cream3()
    {
        counter = 1;
        GameObject.Find("12 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("11 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("10 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("13 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void cream4()
    {
        counter = 1;
        GameObject.Find("13 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("11 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("12 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("10 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    /// <summary>
    /// Decor picks work the same way on sprites 6 (1) to 9 (1), with counter 2. The sprite shown
    /// doesn't follow the method number: decor1 shows 9 (1) and decor4 shows 8 (1).
    /// </summary>
    public void decor1()
    {
        counter = 2;
        GameObject.Find("9 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("6 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("8 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("7 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void decor2()
    {
        counter = 2;
        GameObject.Find("9 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("6 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("8 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("7 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void decor3()
    {
        counter = 2;
        GameObject.Find("9 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("6 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("8 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("7 (1)").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void decor4()
    {
        counter = 2;
        GameObject.Find("9 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("6 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("8 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("7 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    /// <summary>
    /// Fruit picks switch among five sprites instead of four and set counter to 3.
    /// </summary>
    public void fruit1()
    {
        counter = 3;
        GameObject.Find("1 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("2 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("3 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("4 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("5 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void fruit2()
    {
        counter = 3;
        GameObject.Find("1 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("2 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("3 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("4 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("5 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void fruit3()
    {
        counter = 3;
        Debug.Log("chk");
        GameObject.Find("1 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("2 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("3 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("4 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("5 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void fruit4()
    {
        counter = 3;
        GameObject.Find("1 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("2 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("3 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("4 (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("5 (1)").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void fruit5()
    {
        counter = 3;
        GameObject.Find("1 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("2 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("3 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("4 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("5 (1)").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Tie picks set counter to 4, which is the only value done accepts.
    /// </summary>
    public void tie1()
    {
        counter = 4;
        GameObject.Find("Tie1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Tie2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Tie3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Tie4").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void tie2()
    {
        counter = 4;
        GameObject.Find("Tie1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Tie2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Tie3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Tie4").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void tie3()
    {
        counter = 4;
        GameObject.Find("Tie1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Tie2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Tie3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Tie4").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void tie4()
    {
        counter = 4;
        GameObject.Find("Tie1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Tie2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Tie3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Tie4").GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Moves one panel ahead, but only the swap that matches counter runs. For example, counter 2
    /// (a decor pick) hides thinking1 and shows thinking2. counter itself is left unchanged, so
    /// with counter 4, or at 0, nothing happens.
    /// </summary>
    public void forward()
    {
        if (counter < 4)
        {
            Debug.Log(counter);
            if (counter == 1)
            {
                thinking.gameObject.SetActive(false);
                thinking1.gameObject.SetActive(true);
            }
            if (counter == 2)
            {
                thinking1.gameObject.SetActive(false);
                thinking2.gameObject.SetActive(true);
            }
            if (counter == 3)
            {
                thinking2.gameObject.SetActive(false);
                thinking3.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Moves one panel back. counter is lowered first unless it already equals the visible panel's
    /// index (2 with thinking2 shown, or 3 with thinking3), so the matching branch then steps back
    /// from the visible panel. On thinking2 after a fruit pick, counter 3 drops to 2, hiding
    /// thinking2 and showing thinking1. On thinking3 before a tie pick, counter stays 3 and
    /// thinking3 gives way to thinking2.
    /// </summary>
    public void backward()
    {
        if (counter >= 0)
        {
            if (!(counter == 2 && thinking2.activeSelf) && !(counter == 3 && thinking3.activeSelf))
            {
                counter--;
            }
            Debug.Log(counter);
            // A drop from 1 to 0 is reset to 1, so going back from thinking1 still takes the
            // counter-1 branch and shows the first panel.
            if (counter == 0)
            {
                counter = 1;
            }
            if (counter == 1)
            {
                thinking.gameObject.SetActive(true);
                thinking1.gameObject.SetActive(false);
            }
            if (counter == 2)
            {
                thinking1.gameObject.SetActive(true);
                thinking2.gameObject.SetActive(false);
            }
            if (counter == 3)
            {
                thinking2.gameObject.SetActive(true);
                thinking3.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Acts only once a tie has been picked. It disables both arrow buttons so the panels stop
    /// changing, hides thinking1 to thinking3 and starts the delayed reveal. The first panel,
    /// thinking, is not touched here.
    /// </summary>
    public void done()
    {
        if (counter == 4)
        {
            GameObject.Find("Arrow").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Arrow (1)").GetComponent<tk2dButton>().enabled = false;
            thinking2.gameObject.SetActive(false);
            thinking3.gameObject.SetActive(false);
            thinking1.gameObject.SetActive(false);
            StartCoroutine(nextbutton()); 
        }
    }
    /// <summary>
    /// Waits one second, then shows the Next-Btn sprite and enables its button in the same frame.
    /// </summary>
    IEnumerator nextbutton()
    {
        yield return new WaitForSeconds(1);
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled = true;
    }
}
