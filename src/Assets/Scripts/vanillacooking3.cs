/*
 * Drives the oven door with a press counter kept in GameManager.Instance.counter, which Start sets
 * to 0. Each ovendoor call counts up, locks the door button, and starts ovendoormove. That
 * coroutine acts only when the counter is 5 or 6, and only then unlocks the button again. If the
 * tray sits at its oven spot when the door moves at 6, the scene waits five seconds and swaps the
 * empty tray sprites for the filled tray.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class vanillacooking3 : MonoBehaviour {
    void Start () { GameManager.Instance.counter = 0; }
    void Update () {}

    public void loadscene() {
        SceneManager.LoadScene("vanilacooking4");
    }

    /// <summary>
    /// Enables the tray collider on each press, so the tray can be moved once the door has been
    /// used.
    /// </summary>
    public void ovendoor() {
        GameManager.Instance.counter ++;
        GameObject.Find("ovendoor").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tray").GetComponent<BoxCollider2D>().enabled = true;
        StartCoroutine(ovendoormove());
    }

    /// <summary>
    /// For any counter value other than 5 or 6, nothing moves and the button stays disabled.
    /// </summary>
    IEnumerator ovendoormove() {
        yield return new WaitForSeconds(0.5f);

        // The counter only reaches 5 if it was 4 before the press. The next press then makes it 6.
        if(GameManager.Instance.counter == 5) {
            iTween.MoveTo(GameObject.Find("ovendoor"), iTween.Hash(
                "position", new Vector3(-1.98f, 0.041f, -0.26f),
                "time", 1f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            )); 
            GameObject.Find("ovendoor").GetComponent<tk2dButton>().enabled = true;
        }

        if(GameManager.Instance.counter == 6) {
            iTween.MoveTo(GameObject.Find("ovendoor"), iTween.Hash(
                "position", new Vector3(-0.06f, -0.05f, -35f),
                "time", 1f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            ));

            // Resetting to 4 means the next press gives 5 again, so presses alternate between the
            // two door positions: 4, then 5, then 6, then 4, then 5.
            GameManager.Instance.counter = 4;

            // Compares the world position using Unity's approximate Vector3 equality, so the tray
            // must be at this spot. Otherwise only the button is re-enabled.
            if(GameObject.Find("tray").transform.position == new Vector3(-1.94f, -1.36f, 0f)) {
                // Waits five seconds before the filled tray appears.
                yield return new WaitForSeconds(5f);

                iTween.MoveTo(GameObject.Find("trayfill"), iTween.Hash(
                    "position", new Vector3(-1.94f, -1.36f, 0f),
                    "time", 1f,
                    "easetype", iTween.EaseType.linear,
                    "islocal", true
                ));

                // Hides the empty tray, its four traysprite objects and the four cupcake wrappers,
                // and shows trayfill in their place.
                GameObject.Find("tray").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (2)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (3)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("trayfill").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("Cup-cake-wrapper").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Cup-cake-wrapper (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Cup-cake-wrapper (2)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Cup-cake-wrapper (3)").GetComponent<SpriteRenderer>().enabled = false;

                // Enables the colliders on trayfill and GameObject for the next interaction.
                GameObject.Find("trayfill").GetComponent<BoxCollider2D>().enabled = true;

                GameObject.Find("GameObject").GetComponent<BoxCollider2D>().enabled = true;

                GameObject.Find("ovendoor").GetComponent<tk2dButton>().enabled = true;
            }

            GameObject.Find("ovendoor").GetComponent<tk2dButton>().enabled = true;
        }
    }
}
