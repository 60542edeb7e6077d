/*
 * Drives an oven step through GameManager.Instance.counter, a count that traycollider also raises
 * on each spoon contact. Each ovendoor tap raises the count, locks the door button and starts
 * ovendoormove, which reacts only to counts 5 and 6. At 5 it slides the door to one spot; at 6 it
 * slides it to another and rewinds the count to 4, so later taps alternate between the two. When a
 * count-6 tap finds the tray at (-1.94, -1.36, 0), the tray's separate sprites are swapped for the
 * filled tray after a delay.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene7 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.top);
        // Restarts the shared count from zero each time the scene opens, so ovendoormove's 5 and 6
        // depend on the taps and spoon contacts made in this scene.
        GameManager.Instance.counter = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void loadscene()
    {
        
        SceneManager.LoadScene("decoration select");
    }

    public void ovendoor()
    {
        GameManager.Instance.counter++;
        // The button stays locked unless ovendoormove turns it back on, which only counts 5 and 6
        // do; a first tap after Start (count 1) leaves the door locked.
        GameObject.Find("ovendoor").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tray").GetComponent<BoxCollider2D>().enabled = true;
        StartCoroutine(ovendoormove());
    }

    IEnumerator ovendoormove()
    {
        if (GameManager.Instance.counter == 5)
        {
            iTween.MoveTo(GameObject.Find("ovendoor"), iTween.Hash("position", new Vector3(-1.98f, 0.041f, -0.26f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("ovendoor").GetComponent<tk2dButton>().enabled = true;
        }
        if (GameManager.Instance.counter == 6)
        {
            iTween.MoveTo(GameObject.Find("ovendoor"), iTween.Hash("position", new Vector3(-0.23f, 0.041f, -0.26f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            // Rewinding to 4 means the next tap gives 5 again, so taps keep alternating between
            // the two door positions.
            GameManager.Instance.counter = 4;
            // Unity's Vector3 equality allows a tiny tolerance, so this matches the tray's world
            // position at these coordinates; otherwise only the door moves.
            if (GameObject.Find("tray").transform.position == new Vector3(-1.94f, -1.36f, 0))
            {
                // Five seconds pass before the swap, and the tray sprites are hidden in two
                // batches 0.5 seconds apart.
                yield return new WaitForSeconds(5f);
                iTween.MoveTo(GameObject.Find("trayfill"), iTween.Hash("position", new Vector3(-1.94f, -1.36f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("tray").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (2)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (3)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (4)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (5)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (6)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (7)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (8)").GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(0.5f);
                GameObject.Find("traysprite (9)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (10)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("traysprite (11)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("trayfill").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("trayfill").GetComponent<BoxCollider2D>().enabled = true;
                // Enables the collider on the object named GameObject; traycollider reacts to a
                // trigger contact from an object of that name by sending trayfill away.
                GameObject.Find("GameObject").GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("ovendoor").GetComponent<tk2dButton>().enabled = true;
            }
            // Reached in every count-6 case, whether or not the tray was in place.
            GameObject.Find("ovendoor").GetComponent<tk2dButton>().enabled = true;
        }
    }

}
