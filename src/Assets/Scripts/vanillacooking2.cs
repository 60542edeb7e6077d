/*
 * Runs the cup-placing scene. Start resets shared GameManager fields. Each cup named 1 to 4 that
 * enters this trigger slides into its tray slot and enables the next cup's collider, so cups go in
 * the order 1, 2, 3, 4. The hndcups hint is hidden on each drop and shown again 0.2 s later. After
 * cup 4, the next button appears after 2 s, and loadscene moves on to the oven scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class vanillacooking2 : MonoBehaviour {

	void Start () {
        // obj, hand and apple live on GameManager.Instance and are shared across scenes, so Start
        // overwrites whatever an earlier scene left there.
        GameManager.Instance.obj = 100;

        GameManager.Instance.hand = -1;
        GameManager.Instance.apple = -1;
    }
	
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D other) {
        if(other.gameObject.transform.name == "1") {
            // hand is set to 38 on every drop; nothing in this file reads it.
            GameManager.Instance.hand = 38;

            GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hndcups").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("1"), iTween.Hash(
                "position", new Vector3(-1.92f, -1.65f, 0f),
                "time", 1f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            // Cup 2 can only trigger after cup 1 has been placed, which fixes the order.
            GameObject.Find("2").GetComponent<BoxCollider2D>().enabled = true;

            StartCoroutine(hndcups());
        }

        if(other.gameObject.transform.name == "2") {
            GameObject.Find("hndcups").GetComponent<SpriteRenderer>().enabled = false;

            GameManager.Instance.hand = 38;

            GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("2"), iTween.Hash(
                "position", new Vector3(-0.88f, -1.68f, 0f),
                "time", 1f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            GameObject.Find("3").GetComponent<BoxCollider2D>().enabled = true;

            StartCoroutine(hndcups());
        }

        if(other.gameObject.transform.name == "3") {
            GameObject.Find("hndcups").GetComponent<SpriteRenderer>().enabled = false;

            GameManager.Instance.hand = 38;

            GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("3"), iTween.Hash(
                "position", new Vector3(-1.88f, -2.18f, 0f),
                "time", 1f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            GameObject.Find("4").GetComponent<BoxCollider2D>().enabled = true;

            StartCoroutine(hndcups());
        }

        if(other.gameObject.transform.name == "4") {
            GameObject.Find("hndcups").GetComponent<SpriteRenderer>().enabled = false;

            GameManager.Instance.hand = 38;

            GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hndcups").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("4"), iTween.Hash(
                "position", new Vector3(-0.95f, -2.22f, 0f),
                "time", 1f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            // Cup 4 enables no further collider and only schedules the next button.
            StartCoroutine(nextbutton());
        }
    }

    /// <summary>
    /// The short delay lets the hint come back after being hidden in the same trigger call.
    /// </summary>
    IEnumerator hndcups() {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("hndcups").GetComponent<SpriteRenderer>().enabled = true;
    }

    IEnumerator nextbutton() {
        yield return new WaitForSeconds(2f);
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
    }

    public void loadscene() {
        SceneManager.LoadScene("vanillacooking3");
    }
}
