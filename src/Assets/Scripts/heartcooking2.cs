/*
 * Runs a four-step placing sequence in a 2D scene. On start it resets shared GameManager values;
 * then, as objects named 1 to 4 touch this object's trigger, each one slides to its spot and the
 * next one's collider is enabled. After each of the first three, the hndcups sprite reappears 2 s
 * later; the fourth hides it and shows Next-Btn 2 s later, and loadscene moves on to
 * heartcooking3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class heartcooking2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Overwrites the shared values, including any hand value left by heartcooking, such as 47
        // from its B4 step.
        GameManager.Instance.obj = 100;
        GameManager.Instance.hand = -1;
        GameManager.Instance.apple = -1;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     void OnTriggerEnter2D(Collider2D other)
    {
        
        // Each branch records 38 in hand, hides hndtray, tweens the object over 1 s to a fixed
        // spot and enables the next object's collider. This makes the order 1, 2, 3, 4 when only
        // object 1 starts with its collider enabled.
        if (   other.gameObject.transform.name == "1"){
            GameManager.Instance.hand = 38;
            GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("1"), iTween.Hash("position",new Vector3(-1.96f ,-1.96f,0f),"time",1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("2").GetComponent<BoxCollider2D>().enabled = true;
            StartCoroutine(hndcups());
        }
        if (   other.gameObject.transform.name == "2"){
            GameManager.Instance.hand = 38;
            GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("2"), iTween.Hash("position",new Vector3(-1.37f ,-1.58f,0f),"time",1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("3").GetComponent<BoxCollider2D>().enabled = true;
            StartCoroutine(hndcups());
        }
        if (   other.gameObject.transform.name == "3"){
            GameManager.Instance.hand = 38;
            GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("3"), iTween.Hash("position",new Vector3(-1.41f ,-2.41f,0f),"time",1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("4").GetComponent<BoxCollider2D>().enabled = true;
            StartCoroutine(hndcups());
        }
        // Last object: there is no further collider to unlock, and hndcups is hidden rather than
        // shown again.
        if (   other.gameObject.transform.name == "4"){
            GameManager.Instance.hand = 38;
            GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hndcups").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("4"), iTween.Hash("position",new Vector3(-0.77f ,-1.96f,0f),"time",1f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(nextbutton());
        }

    }
     /// <summary>
     /// Shows hndcups again after 2 s, once the 1 s move has finished.
     /// </summary>
     IEnumerator hndcups()
    {
        yield return new WaitForSeconds(2f);
        GameObject.Find("hndcups").GetComponent<SpriteRenderer>().enabled = true;
    }
    IEnumerator nextbutton()
    {
        yield return new WaitForSeconds(2f);
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
    }
     /// <summary>
     /// Loads heartcooking3 by name; the scene must be in the build settings.
     /// </summary>
     public void loadscene()
    {
        SceneManager.LoadScene("heartcooking3");
    }
}
