/*
 * Ends a cup-cake step. When the Cup-Cake-Tray object enters this trigger, the tray slides to
 * (-1.13, -1.93) and the hndtray hint is hidden. Two seconds later Next-Btn becomes visible and
 * clickable through its tk2dButton, and loadscene then moves on to fresh_cooking4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class freshcooking3traycollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.transform.name == "Cup-Cake-Tray")
        {
            iTween.MoveTo(GameObject.Find("Cup-Cake-Tray"), iTween.Hash("position", new Vector3(-1.13f, -1.93f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(nextbutton());
            
        }
       
    }

    /// <summary>
    /// The 2 s wait is longer than the 1 s tray move. Both the sprite and the tk2dButton are
    /// enabled, so the button only works once it is visible.
    /// </summary>
    IEnumerator nextbutton()
    {
        yield return new WaitForSeconds(2);
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Loads fresh_cooking4 by name, so that scene must be in the build's scene list.
    /// </summary>
    public void loadscene()
    {
        SceneManager.LoadScene("fresh_cooking4");
    }
}
