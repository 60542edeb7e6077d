/*
 * Runs the first vanilla-cooking scene as a fixed chain of steps. When an ingredient object enters
 * this object's trigger collider, its branch turns off a collider, writes a step number to
 * GameManager.Instance.obj, plays a tween and starts a coroutine. Each coroutine ends by enabling
 * the collider and hint sprite of the next ingredient, so the order is egg, white sugar, brown
 * sugar, butter, vanilla, then salt. After salt, startblender runs the blender animation and shows
 * the next button, and loadscene moves on. Every object is looked up by name with GameObject.Find,
 * which returns null for renamed or inactive objects and stops the chain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class vanillacooking : MonoBehaviour {
    void Start () {}
	void Update () {}

    /// <summary>
    /// Unity calls this when another 2D collider enters this object's trigger. The branches match
    /// the entering object's name exactly. Five of the six turn off that ingredient's own collider
    /// so it does not trigger again; the egg branch turns off the eggbox collider instead.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {
        if(other.gameObject.transform.name == "separate egg") {
            GameObject.Find("eggbox").GetComponent<BoxCollider2D>().enabled = false;

            // obj holds the current step in the shared GameManager. brokenegg later sets it to 7,
            // and the sugar branch sets 8, which openSugar reads to tell white sugar from brown
            // sugar.
            GameManager.Instance.obj = 6;

            // handbowl is the hint sprite pointing at the bowl, and every branch hides it when its
            // ingredient arrives.
            GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;

            StartCoroutine(brokenegg());

            GameObject.Find("separate egg").GetComponent<SpriteRenderer>().enabled = false;

            StartCoroutine(brokenegg());
        }

        if(other.gameObject.transform.name == "opensugar") {
            GameObject.Find("opensugar").GetComponent<BoxCollider2D>().enabled = false;
            GameManager.Instance.obj = 8;

            GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;

            // MoveTo and RotateTo start together and run at the same time over 0.5 s. Because
            // islocal is set, the target position and angle are relative to the parent.
            iTween.MoveTo(GameObject.Find("opensugar"), iTween.Hash(
                "position", new Vector3(-1.77f, -0.47f, 0f),
                "time", 0.5f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            iTween.RotateTo(GameObject.Find("opensugar"), iTween.Hash(
                "rotation", new Vector3(0, 0, 90),
                "time", 0.5f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            // openSugar waits one second and then checks obj, which is 8 here, so it plays the
            // white sugar branch.
            StartCoroutine(openSugar());
        }

        if(other.gameObject.transform.name == "openbrownsugar") {
            GameObject.Find("openbrownsugar").GetComponent<BoxCollider2D>().enabled = false;

            // Step 9 makes openSugar take its else branch for brown sugar, so this value must
            // differ from 8.
            GameManager.Instance.obj = 9;

            GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;

            iTween.RotateTo(GameObject.Find("openbrownsugar"), iTween.Hash(
                "rotation", new Vector3(0f, 0f, 90f),
                "time", 0.4f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            // This is the same paired rotate and move as white sugar, but over 0.4 s and to a
            // different pour spot.
            iTween.MoveTo(GameObject.Find("openbrownsugar"), iTween.Hash(
                "position", new Vector3(-0.95f, -0.49f, 0f),
                "time", 0.4f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            StartCoroutine(openSugar());
        }

        if(other.gameObject.transform.name == "openbutter") {
            GameObject.Find("openbutter").GetComponent<BoxCollider2D>().enabled = false;

            GameManager.Instance.obj = 12;

            GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;

            iTween.RotateTo(GameObject.Find("openbutter"), iTween.Hash(
                "rotation", new Vector3(0, 0, 18.44f),
                "time", 0.4f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            iTween.MoveTo(GameObject.Find("openbutter"), iTween.Hash(
                "position", new Vector3(-1.17f, -0.77f, 0f),
                "time", 0.4f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            // Butter does not pour; instead, openButter fills a progress bar on Image (1).
            StartCoroutine(openButter());
        }

        if(other.gameObject.transform.name == "openvanilla") {
            GameObject.Find("openvanilla").GetComponent<BoxCollider2D>().enabled = false;

            // The steps skip numbers (8, 9, 12, 14, 16). Only 8 is compared anywhere in this file,
            // so the other values just mark progress.
            GameManager.Instance.obj = 14;

            GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;

            iTween.RotateTo(GameObject.Find("openvanilla"), iTween.Hash(
                "rotation", new Vector3(0, 0, 114.2f),
                "time", 0.3f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            iTween.MoveTo(GameObject.Find("openvanilla"), iTween.Hash(
                "position", new Vector3(-1.5f, -0.47f, 0f),
                "time", 0.3f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            // openVanilla pours, puts the bottle back, then unlocks the salt.
            StartCoroutine(openVanilla());
        }

        if(other.gameObject.transform.name == "salt") {
            GameObject.Find("salt").GetComponent<BoxCollider2D>().enabled = false;

            GameManager.Instance.obj = 16;

            GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;

            iTween.RotateTo(GameObject.Find("salt"), iTween.Hash(
                "rotation", new Vector3(0f, 0f, 120f),
                "time", 0.5f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            iTween.MoveTo(GameObject.Find("salt"), iTween.Hash(
                "position", new Vector3(-1.16f, -0.62f, 0f),
                "time", 0.3f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));
            
            // Salt is the last ingredient, and its coroutine shows the blender hint rather than
            // enabling another ingredient.
            StartCoroutine(salt());
        }
    }

    /// <summary>
    /// Cracks the egg: it shows the broken egg, runs a progress bar on Image, then shows the egg in
    /// the bowl and unlocks white sugar.
    /// </summary>
    IEnumerator brokenegg() {
        GameObject.Find("brokeneg").GetComponent<SpriteRenderer>().enabled = true;

        yield return new WaitForSeconds(1f);

        float fill_amount = 0.01f;

        // fillAmount starts at 0.01 and rises by 0.01 each step. Image clamps it to 0..1, so the
        // bar is full around step 100 and stays full for the last 20 steps.
        for(int i=0; i<120; i++) {
            GameObject.Find("Image").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount += 0.01f;

            // Even such a short wait resumes no earlier than the next frame, so each step takes
            // about one frame and the loop lasts about 120 frames.
            yield return new WaitForSeconds(0.000000000000000000000002f);
        }

        // Setting fillAmount back to 0 hides the bar once the step is done.
        GameObject.Find("Image").GetComponent<Image>().fillAmount = 0;

        GameObject.Find("Egg-Sprite").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("brokeneg").GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(1f);

        // The name includes a trailing space and must match the scene object exactly, or Find
        // returns null.
        GameObject.Find("hsugar ").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("opensugar").GetComponent<BoxCollider2D>().enabled = true;
        // Step 7 marks that the egg is done and white sugar is waiting.
        GameManager.Instance.obj = 7;
    }

    /// <summary>
    /// Both sugar packets share this coroutine. obj picks the branch, so it must still hold 8 or 9
    /// when the first wait ends.
    /// </summary>
    IEnumerator openSugar() {
        yield return new WaitForSeconds(1f);

        if(GameManager.Instance.obj == 8) {
            yield return new WaitForSeconds(1f);

            // part_thrd is the white sugar pour stream, and it plays for one second.
            GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();

            yield return new WaitForSeconds(1f);
            GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Stop();

            // sprite is the sugar shown in the bowl; Blender hides it again after mixing.
            GameObject.Find("sprite").GetComponent<SpriteRenderer>().enabled = true;

            iTween.RotateTo(GameObject.Find("opensugar"), iTween.Hash(
                "rotation", new Vector3(0, 0, 0),
                "time", 0.2f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            iTween.MoveTo(GameObject.Find("opensugar"), iTween.Hash(
                "position", new Vector3(1.42f, -1.59f, 0f),
                "time", 0.2f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            yield return new WaitForSeconds(0.5f);

            // The white sugar collider stays off after the packet is put back, and the brown sugar
            // collider and its hint are enabled next.
            GameObject.Find("opensugar").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("handbrown").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("openbrownsugar").GetComponent<BoxCollider2D>().enabled = true;
        } else {
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("part_thrd (3)").GetComponent<ParticleSystem>().Play();

            yield return new WaitForSeconds(1f);
            GameObject.Find("part_thrd (3)").GetComponent<ParticleSystem>().Stop();

            GameObject.Find("sprite").GetComponent<SpriteRenderer>().enabled = true;

            iTween.RotateTo(GameObject.Find("openbrownsugar"), iTween.Hash(
                "rotation", new Vector3(0, 0, 0),
                "time", 0.2f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            // The 0.3 s wait lets the turn back to upright run before the packet slides away.
            yield return new WaitForSeconds(0.3f);

            iTween.MoveTo(GameObject.Find("openbrownsugar"), iTween.Hash(
                "position", new Vector3(-0.76f, -2.24f, 0f),
                "time", 0.2f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            iTween.MoveTo(GameObject.Find("openbrownsugar"), iTween.Hash(
                "position", new Vector3(0.08f, -2.24f, 0f),
                "time", 0.3f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            GameObject.Find("openbrownsugar").GetComponent<BoxCollider2D>().enabled = false;

            yield return new WaitForSeconds(0.5f);
            GameObject.Find("openbrownsugar").GetComponent<BoxCollider2D>().enabled = false;
            // Enabling the butter collider and hint hands control to the openbutter branch.
            GameObject.Find("openbutter").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("handbutter").GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    /// <summary>
    /// Uses the same progress bar pattern as brokenegg, but on Image (1) with 100 steps, so
    /// fillAmount ends near 1.0. Then the butter piece replaces the packet, and vanilla is unlocked
    /// after 1.5 s.
    /// </summary>
    IEnumerator openButter() {
        float fill_amount = 0.01f;

        for(int i=0; i<100; i++) {
            GameObject.Find("Image (1)").GetComponent<Image>().fillAmount = fill_amount;
            fill_amount += 0.01f;

            yield return new WaitForSeconds(0.0000000000000002f);
        }

        GameObject.Find("Image (1)").GetComponent<Image>().fillAmount = 0;

        GameObject.Find("butterpiece").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("openbutter").GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(1.5f);
        GameObject.Find("handvanilla").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("openvanilla").GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Pours vanilla with part_thrd (1) for one second, turns the bottle upright, and moves it
    /// aside after 1.5 s. It then enables the salt collider and the handblender hint.
    /// </summary>
    IEnumerator openVanilla() {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Stop();

        iTween.RotateTo(GameObject.Find("openvanilla"), iTween.Hash(
            "rotation", new Vector3(0, 0, 0),
            "time", 0.4f,
            "easetype", iTween.EaseType.linear,
            "islocal", true
        ));

        yield return new WaitForSeconds(1.5f);

        iTween.MoveTo(GameObject.Find("openvanilla"), iTween.Hash(
            "position", new Vector3(3.57f, -2.03f, 0f),
            "time", 0.4f,
            "easetype", iTween.EaseType.linear,
            "islocal", true
        ));

        yield return new WaitForSeconds(1.5f);
        GameObject.Find("openvanilla").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("salt").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("handblender").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Salt follows the vanilla pattern: pour for one second, turn upright, move back after 1.5 s.
    /// It then shows the hnd bb hint for the blender.
    /// </summary>
    IEnumerator salt() {
        yield return new WaitForSeconds(0.5f);

        GameObject.Find("part_thrd (3)").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(1f);
        GameObject.Find("part_thrd (3)").GetComponent<ParticleSystem>().Stop();

        iTween.RotateTo(GameObject.Find("salt"), iTween.Hash(
            "rotation", new Vector3(0, 0, 0),
            "time", 0.3f,
            "easetype", iTween.EaseType.linear,
            "islocal", true
        ));

        yield return new WaitForSeconds(1.5f);

        iTween.MoveTo(GameObject.Find("salt"), iTween.Hash(
            "position", new Vector3(1.44f, -2.81f, 0f),
            "time", 0.3f,
            "easetype", iTween.EaseType.linear,
            "islocal", true
        ));

        yield return new WaitForSeconds(1f);
        GameObject.Find("salt").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("hnd bb").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Starts the mixing step. Disabling the Half-Blender tk2dButton first keeps a second press
    /// from starting another Blender run.
    /// </summary>
    public void startblender() {
        GameObject.Find("hnd bb").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Half-Blender").GetComponent<tk2dButton>().enabled = false;
        
        iTween.MoveTo(GameObject.Find("Half-Blender"), iTween.Hash(
            "position", new Vector3(-1.92f, -1.22f, 0f),
            "time", 0.4f,
            "easetype", iTween.EaseType.linear,
            "islocal", true
        ));

        StartCoroutine(Blender());
    }

    IEnumerator Blender() {
        yield return new WaitForSeconds(1f);

        // The shake loops with no end of its own. The iTween.Stop three seconds later ends it, and
        // that call also stops any other tween on Half-Blender.
        iTween.ShakeRotation(GameObject.Find("Half-Blender"), iTween.Hash(
            "z", 10f,
            "time", 1f,
            "looptype", iTween.LoopType.loop,
            "islocal", true
        ));

        yield return new WaitForSeconds(3f);

        iTween.Stop(GameObject.Find("Half-Blender"));

        // Bowl-Sprite is the mixed batter; the separate sugar, egg and butter sprites are hidden a
        // second later.
        GameObject.Find("Bowl-Sprite").GetComponent<SpriteRenderer>().enabled = true;

        yield return new WaitForSeconds(1f);
        GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Play();

        GameObject.Find("sprite").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Egg-Sprite").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("butterpiece").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(1f);
        GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Stop();

        yield return new WaitForSeconds(1f);
        // Lifts the blender back up by 0.34 units, from y -1.22 to -0.88.
        iTween.MoveTo(GameObject.Find("Half-Blender"), iTween.Hash(
            "position", new Vector3(-1.92f, -0.88f, 0f),
            "time", 0.4f,
            "easetype", iTween.EaseType.linear,
            "islocal", true
        ));

        yield return new WaitForSeconds(2.5f);
        // Only the button sprite is shown here; the scene change happens in loadscene.
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Loads the scene by name, so a scene with exactly this name must be in the build settings.
    /// </summary>
    public void loadscene() {
        SceneManager.LoadScene("vanilacooking2");
    }
}
