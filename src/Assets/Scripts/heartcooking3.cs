/*
 * Runs a two-round scene sequence driven by 2D trigger overlaps and clicks, with
 * GameManager.Instance.ball (0 or 1) choosing which set of named scene objects each step acts on.
 * In a round, overlapping a ball moves it into place and enables rollingpin. Overlapping
 * rollingpin starts displayroll, which fills a UI image, swaps the ball for its Roll sprite and
 * enables the collider of sancha or sancha1. Overlapping that object enables its tk2dButton two
 * seconds later; six clicks through onclick reveal six heart sprites, which are then moved into
 * slots one overlap at a time. The last heart of round one runs movebwl, which sets ball to 1 for
 * round two; the last heart of round two runs nextbutton, which shows Next-Btn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class heartcooking3 : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject Ball;
    /// <summary>
    /// Inspector references to the two ball objects; they are used only to deactivate each ball at
    /// the end of displayroll, while every other access to the balls goes through GameObject.Find
    /// by name.
    /// </summary>
    public GameObject Ball2;

    /// <summary>
    /// Resets the shared GameManager state at scene start: ball = 0 makes every branch below act on
    /// the first-round objects (Ball, sancha, the Heart2 series, Image), and obj, hand and apple
    /// are set to -1.
    /// </summary>
    void Start()
    {
        GameManager.Instance.obj = -1;
        GameManager.Instance.hand = -1;
        GameManager.Instance.apple = -1;
        GameManager.Instance.ball = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Each block below matches the entering collider by its object name, so renaming a scene
    /// object means its block no longer matches. Targets are fetched with GameObject.Find, which
    /// only returns active objects, so each named object must be active when its step runs or the
    /// call throws a NullReferenceException.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {

        // Either ball triggers this block, but which ball moves is chosen by
        // GameManager.Instance.ball, not by which collider entered: with ball = 1, an overlap from
        // Ball still moves Ball2.
        if (other.gameObject.transform.name == ("Ball") || other.gameObject.transform.name == ("Ball2"))
        {
            GameManager.Instance.hand = 51;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.ball == 0)
            {
                // islocal true makes iTween treat the target as a position relative to the ball's
                // parent; the ball slides there linearly over one second.
                iTween.MoveTo(GameObject.Find("Ball"), iTween.Hash("position", new Vector3(1.73f, 0.11f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
            if (GameManager.Instance.ball == 1)
            {
                iTween.MoveTo(GameObject.Find("Ball2"), iTween.Hash("position", new Vector3(1.73f, 0.11f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
            // Shows the hnrolling sprite and enables the rollingpin collider, so the next overlap
            // with rollingpin can start the rolling step.
            GameObject.Find("hnrolling").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("rollingpin").GetComponent<BoxCollider2D>().enabled = true;
        }

        // The pin moves over the board in 0.5 s and its Animator is turned on; displayroll later
        // turns the Animator off and moves the pin away.
        if (other.gameObject.transform.name == ("rollingpin"))
        {
            GameManager.Instance.hand = 53;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("rollingpin"), iTween.Hash("position", new Vector3(-0.99f, -1.7f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("rollingpin").GetComponent<Animator>().enabled = true;
            StartCoroutine(displayroll()); 
        }

        // sancha is used in round one (ball 0) and sancha1 in round two (ball 1); as with the
        // balls, the object acted on is picked by ball rather than by the collider that entered.
        if (other.gameObject.transform.name == ("sancha") || other.gameObject.transform.name == ("sancha1"))
        {
            GameManager.Instance.hand = 55;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.ball == 0) 
            {
                // Removing Drag and the BoxCollider2D ends dragging and stops sancha from raising
                // further trigger events, so from here on it is driven only by clicks through its
                // tk2dButton.
                Destroy(GameObject.Find("sancha").GetComponent<Drag>());
                Destroy(GameObject.Find("sancha").GetComponent<BoxCollider2D>());
                iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-0.99f, -1.7f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                // Invoke calls enablesancha by method name after 2 seconds, so renaming that
                // method breaks this call without a compile error.
                Invoke("enablesancha", 2);
            }
            if (GameManager.Instance.ball == 1)
            {
                // Detaching sancha1 from its parent makes its local position equal its world
                // position, so the islocal MoveTo below targets (-0.99, -1.7) in world space.
                GameObject.Find("sancha1").transform.parent = null;
               
                Destroy(GameObject.Find("sancha1").GetComponent<Drag>());
                Destroy(GameObject.Find("sancha1").GetComponent<BoxCollider2D>());
                iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-0.99f, -1.7f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                Invoke("enablesancha1", 2);
            }
        }

        // The Heart2 series is the round-one set of six hearts. Each overlap moves one heart into
        // a slot, disables its own collider and enables the next heart's collider, so hearts are
        // placed in the order Heart2, Heart2 (1) through Heart2 (5).
        if (other.gameObject.transform.name == ("Heart2"))
        {
            GameManager.Instance.hand = 57;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;

            // Slots form two rows: y = -1.71 at x = 2.64, 3.12, 3.67 for the first three hearts
            // and y = -2.13 at x = 2.61, 3.1, 3.61 for the last three; the Heart series below
            // reuses the same slots.
            iTween.MoveTo(GameObject.Find("Heart2"), iTween.Hash("position", new Vector3(2.64f, -1.71f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Heart2").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Heart2 (1)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (other.gameObject.transform.name == ("Heart2 (1)"))
        {
            GameManager.Instance.hand = 57;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("Heart2 (1)"), iTween.Hash("position", new Vector3(3.12f, -1.71f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Heart2 (1)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Heart2 (2)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (other.gameObject.transform.name == ("Heart2 (2)"))
        {
            GameManager.Instance.hand = 57;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("Heart2 (2)"), iTween.Hash("position", new Vector3(3.67f, -1.71f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Heart2 (2)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Heart2 (3)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (other.gameObject.transform.name == ("Heart2 (3)"))
        {
            GameManager.Instance.hand = 57;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("Heart2 (3)"), iTween.Hash("position", new Vector3(2.61f, -2.13f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Heart2 (3)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Heart2 (4)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (other.gameObject.transform.name == ("Heart2 (4)"))
        {
            GameManager.Instance.hand = 57;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("Heart2 (4)"), iTween.Hash("position", new Vector3(3.1f, -2.13f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Heart2 (4)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Heart2 (5)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
        }

        // The sixth round-one heart hides both hnt sprites and starts movebwl, which waits one
        // second before acting, long enough for this 0.5 s move to finish.
        if (other.gameObject.transform.name == ("Heart2 (5)"))
        {
            GameManager.Instance.hand = 57;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Heart2 (5)"), iTween.Hash("position", new Vector3(3.61f, -2.13f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

            StartCoroutine(movebwl());
        }

        // The Heart series repeats the Heart2 chain for round two; its first collider is enabled
        // at the end of sancha1click.
        if (other.gameObject.transform.name == ("Heart"))
        {
            GameManager.Instance.hand = 57;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("Heart"), iTween.Hash("position", new Vector3(2.64f, -1.71f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Heart").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Heart (1)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (other.gameObject.transform.name == ("Heart (1)"))
        {
            GameManager.Instance.hand = 57;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("Heart (1)"), iTween.Hash("position", new Vector3(3.12f, -1.71f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Heart (1)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Heart (2)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (other.gameObject.transform.name == ("Heart (2)"))
        {
            GameManager.Instance.hand = 57;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Heart (2)"), iTween.Hash("position", new Vector3(3.67f, -1.71f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Heart (2)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Heart (3)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (other.gameObject.transform.name == ("Heart (3)"))
        {
            GameManager.Instance.hand = 57;

            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("Heart (3)"), iTween.Hash("position", new Vector3(2.61f, -2.13f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Heart (3)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Heart (4)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (other.gameObject.transform.name == ("Heart (4)"))
        {
            GameManager.Instance.hand = 57;

            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("Heart (4)"), iTween.Hash("position", new Vector3(3.1f, -2.13f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Heart (4)").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Heart (5)").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
        }

        // The sixth round-two heart ends the chain by starting nextbutton instead of movebwl.
        if (other.gameObject.transform.name == ("Heart (5)"))
        {
            GameManager.Instance.hand = 57;
            GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Heart (5)"), iTween.Hash("position", new Vector3(3.61f, -2.13f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

           StartCoroutine(nextbutton());
        }
    }

    /// <summary>
    /// Ends the scene: after one second the six Heart objects are grouped under heartt2, the group
    /// slides off to x = 7 in 0.5 s, and two seconds after that move starts the Next-Btn sprite is
    /// shown.
    /// </summary>
    IEnumerator nextbutton()
    {
        yield return new WaitForSeconds(1);

        // The Heart (5) block does not disable its own collider, so it is turned off here.
        GameObject.Find("Heart (5)").GetComponent<BoxCollider2D>().enabled = false;

        // Assigning transform.parent keeps each heart's world position, so the hearts stay where
        // they were placed and then move together with heartt2.
        GameObject.Find("Heart (4)").transform.parent = GameObject.Find("heartt2").transform;
        GameObject.Find("Heart (3)").transform.parent = GameObject.Find("heartt2").transform;
        GameObject.Find("Heart (2)").transform.parent = GameObject.Find("heartt2").transform;
        GameObject.Find("Heart (1)").transform.parent = GameObject.Find("heartt2").transform;
        GameObject.Find("Heart").transform.parent = GameObject.Find("heartt2").transform;
        GameObject.Find("Heart (5)").transform.parent = GameObject.Find("heartt2").transform;

        iTween.MoveTo(GameObject.Find("heartt2"), iTween.Hash("position", new Vector3(7f, -2.13f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(2);

        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Called through Invoke two seconds after sancha is overlapped; enabling its tk2dButton makes
    /// sancha clickable for the onclick steps.
    /// </summary>
    void enablesancha()
    {
        GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = true;
    }

    void enablesancha1()
    {
        GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Switches from round one to round two. After 1 s it groups the placed Heart2 hearts under
    /// heartt1; 1 s later it moves bwl and heartt1 out, sets ball to 1 and shows Ball2 with its
    /// collider; after another second bwl returns and the round-two tray is set up.
    /// </summary>
    IEnumerator movebwl()
    {
        yield return new WaitForSeconds(1);

        GameObject.Find("Heart2 (5)").GetComponent<BoxCollider2D>().enabled = false;

        // As in nextbutton, parenting keeps world positions, so heartt1 carries the six placed
        // hearts when it moves.
        GameObject.Find("Heart2 (4)").transform.parent = GameObject.Find("heartt1").transform;
        GameObject.Find("Heart2 (3)").transform.parent = GameObject.Find("heartt1").transform;
        GameObject.Find("Heart2 (2)").transform.parent = GameObject.Find("heartt1").transform;
        GameObject.Find("Heart2 (1)").transform.parent = GameObject.Find("heartt1").transform;
        GameObject.Find("Heart2").transform.parent = GameObject.Find("heartt1").transform;
        GameObject.Find("Heart2 (5)").transform.parent = GameObject.Find("heartt1").transform;

        yield return new WaitForSeconds(1);
        // bwl moves left to x = -6 while heartt1, carrying the round-one hearts, moves right to x
        // = 7; both take 0.5 s.
        iTween.MoveTo(GameObject.Find("bwl"), iTween.Hash("position", new Vector3(-6f, -2.08f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        iTween.MoveTo(GameObject.Find("heartt1"), iTween.Hash("position", new Vector3(7f, -2.13f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        // From here every ball check in this class acts on the round-two objects (Ball2, sancha1,
        // Image (1), the Heart series); this class never sets ball back to 0.
        GameManager.Instance.ball = 1;
        GameObject.Find("Ball2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Ball2").GetComponent<BoxCollider2D>().enabled = true;

        yield return new WaitForSeconds(1);

        // bwl returns to x = -3.76, then hnbwl is shown and the ttray collider enabled.
        iTween.MoveTo(GameObject.Find("bwl"), iTween.Hash("position", new Vector3(-3.76f, -2.086f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));


        GameObject.Find("hnbwl").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("ttray").GetComponent<BoxCollider2D>().enabled = true;
        // sancha is destroyed only after ball has become 1, since no round-one branch runs again.
        Destroy(GameObject.Find("sancha"));

        // Brings Heart-Tray (1) into place; sancha1click later parents sancha1 to it and slides it
        // off to x = 7.
        iTween.MoveTo(GameObject.Find("Heart-Tray (1)"), iTween.Hash("position", new Vector3(2.7206f, -1.786f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

    }

    /// <summary>
    /// Runs the rolling step: waits 1 s, fills Image (ball 0) or Image (1) (ball 1), waits 2.5 s,
    /// resets both fills, stops the pin's Animator, swaps the ball for its Roll sprite, then after
    /// 1 s moves the pin aside and enables the current sancha collider and hnt2.
    /// </summary>
    IEnumerator displayroll()
    {
        yield return new WaitForSeconds(1);
        float fill_amount = 0.01f;

        // Each of the 200 steps adds 0.01, so fillAmount reaches 1.0 after 100 steps; Image clamps
        // fillAmount to 0..1, so the remaining steps keep the image full. If ball is neither 0 nor
        // 1, neither branch yields and the loop finishes within one frame.
        for (int i = 0; i < 200; i++)
        {
            if (GameManager.Instance.ball == 0)
            {
                GameObject.Find("Image").GetComponent<Image>().fillAmount = fill_amount;
                fill_amount += 0.01f;
                // A WaitForSeconds this small still resumes no earlier than the next frame, so the
                // fill advances about one step per frame.
                yield return new WaitForSeconds(0.0000000000000002f);
            }
            if (GameManager.Instance.ball == 1)
            {
                GameObject.Find("Image (1)").GetComponent<Image>().fillAmount = fill_amount;
                fill_amount += 0.01f;
                yield return new WaitForSeconds(0.0000000000000002f);
            }
        }
        yield return new WaitForSeconds(2.5f);

        // Both images are reset regardless of ball, so the image used next starts empty.
        GameObject.Find("Image (1)").GetComponent<Image>().fillAmount = 0f;
        GameObject.Find("Image").GetComponent<Image>().fillAmount = 0f;
        GameObject.Find("rollingpin").GetComponent<Animator>().enabled = false;

        if (GameManager.Instance.ball == 0)
        {
            // The ball's sprite is hidden and the Roll sprite shown first; half a second later the
            // ball object is deactivated through the inspector reference, after which
            // GameObject.Find("Ball") no longer finds it.
            GameObject.Find("Ball").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Roll").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            Ball.gameObject.SetActive(false);

            GameObject.Find("Roll").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (GameManager.Instance.ball == 1)
        {
            GameObject.Find("Ball2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Roll2").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            Ball2.gameObject.SetActive(false);

            GameObject.Find("Roll2").GetComponent<SpriteRenderer>().enabled = true;
        }

        yield return new WaitForSeconds(1);

        iTween.MoveTo(GameObject.Find("rollingpin"), iTween.Hash("position", new Vector3(1.09f, -1.89f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        // Disabling the rollingpin collider stops further pin overlaps until the ball block of the
        // next round enables it again.
        GameObject.Find("rollingpin").GetComponent<BoxCollider2D>().enabled = false;

        // Enabling the current sancha collider lets the next overlap run the sancha block in
        // OnTriggerEnter2D.
        if (GameManager.Instance.ball == 0)
        {
            GameObject.Find("sancha").GetComponent<BoxCollider2D>().enabled = true;
        }
        if (GameManager.Instance.ball == 1)
        {
            GameObject.Find("sancha1").GetComponent<BoxCollider2D>().enabled = true;
        }
        GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Number of clicks in the current round; values 1 to 6 select the step run by sanchaclick or
    /// sancha1click, and step 6 sets it back to 0.
    /// </summary>
    int count = 0;

    /// <summary>
    /// Increments count and starts the click coroutine for the current round; each of the first
    /// five steps disables the current tk2dButton while it runs and enables it again at its end.
    /// </summary>
    public void onclick()
    {
        if (GameManager.Instance.ball == 0)
        {
            count++;
            StartCoroutine(sanchaclick());
        }
        if (GameManager.Instance.ball == 1)
        {
            count++;
            StartCoroutine(sancha1click());
        }
    }

    /// <summary>
    /// Round-one click steps. Only the block whose number equals count runs: each of steps 1 to 5
    /// moves sancha over a spot, plays its Animation for 0.5 or 1 s, reveals the next sprite
    /// (Heart2, then Heart2 (1) through Heart2 (4)) and returns sancha to (-0.97, -2.01).
    /// </summary>
    IEnumerator sanchaclick()
    {
        if (count == 1)
        {
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-1.49f, -1.76f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = false; 
            GameObject.Find("Heart2").GetComponent<SpriteRenderer>().enabled = true; 
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = true;

        }
        if (count == 2)
        {
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-1.01f, -1.76f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart2 (1)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = true;

        }
        if (count == 3)
        {
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-0.51f, -1.76f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart2 (2)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = true;

        }
        if (count == 4)
        {
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-1.491f, -2.16f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart2 (3)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = true;

        }
        if (count == 5)
        {
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-1.01f, -2.16f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart2 (4)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = true;
        }
        // Step 6 reveals Heart2 (5), then sends sancha away on Heart-Tray, which slides off to x =
        // 7, brings heartt1 in, and enables the first heart's collider and heartraycollider so the
        // hearts can be placed by overlap.
        if (count == 6)
        {
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-0.49f, -2.16f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart2 (5)").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            // The tk2dButton stays disabled after step 6, so sancha takes no further clicks.
            GameObject.Find("sancha").GetComponent<tk2dButton>().enabled = false;


            iTween.MoveTo(GameObject.Find("sancha"), iTween.Hash("position", new Vector3(2.74f, -1.85f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

            // Parented to Heart-Tray, sancha slides off with the tray when it moves 1.5 s later.
            GameObject.Find("sancha").transform.parent = GameObject.Find("Heart-Tray").transform;

            yield return new WaitForSeconds(1.5f);


            iTween.MoveTo(GameObject.Find("Heart-Tray"), iTween.Hash("position", new Vector3(7f, -1.76f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(1);

            iTween.MoveTo(GameObject.Find("heartt1"), iTween.Hash("position", new Vector3(2.74f, -1.88f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;


            GameObject.Find("Heart2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("heartraycollider").GetComponent<BoxCollider2D>().enabled = true;
            // Resetting count lets onclick start again from step 1 in round two.
            count = 0;
            
            GameObject.Find("ttray").GetComponent<BoxCollider2D>().enabled = false;
            // Hides the Roll sprite shown by displayroll, now that all six Heart2 sprites are
            // shown.
            GameObject.Find("Roll").GetComponent<SpriteRenderer>().enabled = false;


        }

    }

    /// <summary>
    /// Round-two copy of sanchaclick: the same six steps and positions, acting on sancha1 and
    /// revealing the Heart series instead of Heart2.
    /// </summary>
    IEnumerator sancha1click()
    {
        if (count == 1)
        {
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-1.49f, -1.76f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = true;

        }
        if (count == 2)
        {
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-1.01f, -1.76f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart (1)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = true;

        }
        if (count == 3)
        {
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-0.51f, -1.76f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart (2)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = true;

        }
        if (count == 4)
        {
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-1.491f, -2.16f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart (3)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = true;

        }
        if (count == 5)
        {
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-1.01f, -2.16f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart (4)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = true;
        }
        if (count == 6)
        {
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-0.49f, -2.16f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("sancha1").GetComponent<Animation>().enabled = false;
            GameObject.Find("Heart (5)").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(-0.97f, -2.01f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("sancha1").GetComponent<tk2dButton>().enabled = false;


            iTween.MoveTo(GameObject.Find("sancha1"), iTween.Hash("position", new Vector3(2.74f, -1.85f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

            // sancha1 rides off with Heart-Tray (1), the tray that movebwl moved into place.
            GameObject.Find("sancha1").transform.parent = GameObject.Find("Heart-Tray (1)").transform;

            yield return new WaitForSeconds(1.5f);
            iTween.MoveTo(GameObject.Find("Heart-Tray (1)"), iTween.Hash("position", new Vector3(7f, -1.76f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));

            // Unlike step 6 of sanchaclick, there is no wait before heartt2 slides in, so it moves
            // in the same frame as the tray leaves, and to (3.11, -1.92) rather than heartt1's
            // (2.74, -1.88).
            iTween.MoveTo(GameObject.Find("heartt2"), iTween.Hash("position", new Vector3(3.11f, -1.92f, 0f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;

            // Enabling Heart's collider starts the round-two placement chain in OnTriggerEnter2D.
            GameObject.Find("Heart").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("heartraycollider").GetComponent<BoxCollider2D>().enabled = true;
            count = 0;

            GameObject.Find("ttray").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Roll2").GetComponent<SpriteRenderer>().enabled = false;


        }

    }

}
