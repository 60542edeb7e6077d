/*
 * Builds a four-layer item from sprite sets: Wrapper, Cream, Decor and Tie each advance their own
 * index through elements 0 to 3 and show only that element of their array. Cream and Tie act only
 * while the cached wrapper renderer is shown, and Decor only while the cached cream renderer is,
 * so each cached renderer gates the layer after it. The showyes coroutine checks the four cached
 * renderers every frame and unlocks the yes button once all are visible. buttonyes then locks the
 * selection grids and reveals Next-Btn.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Scene8 : MonoBehaviour
{
    public GameObject[] warpper;
    public GameObject[] cream;
    public GameObject[] decor;
    public GameObject[] tie;
    GameObject yesbutton;

    SpriteRenderer wrapperrenderer;
    SpriteRenderer creamrenderer;
    SpriteRenderer decorrenderer;
    SpriteRenderer tierenderer;

    /// <summary>
    /// Indices start at -1 so the first press selects element 0.
    /// </summary>
    int wrapperindex = -1;
    int creamindex = -1;
    int decorindex = -1;
    int tieindex = -1;
    private void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.top);
        // Until a layer is first chosen, its cached renderer is element 0's, so whether the next
        // layer can show at first depends on element 0's state in the scene.
        wrapperrenderer = warpper[0].GetComponent<SpriteRenderer>();
        creamrenderer = cream[0].GetComponent<SpriteRenderer>();
        decorrenderer = decor[0].GetComponent<SpriteRenderer>();
        tierenderer = tie[0].GetComponent<SpriteRenderer>();
        StartCoroutine(showyes());
    }
    private void Update()
    {

    }
    public void Wrapper()
    {
        wrapperindex++;
        Debug.Log(wrapperindex);
        // Wraps 3 to 4 to 0, and the loop below reads elements 0 to 3, so each array needs at
        // least four entries. The log above prints the value before wrapping, so it can show 4.
        if (wrapperindex > 3) { wrapperindex = 0; }
        for (int i = 0; i < 4; i++)
        {
            if (i == wrapperindex)
            {
                wrapperrenderer = warpper[wrapperindex].GetComponent<SpriteRenderer>();
                warpper[wrapperindex].GetComponent<SpriteRenderer>().enabled = true;
            }
            else { warpper[i].GetComponent<SpriteRenderer>().enabled = false; }
        }
    }
    public void Cream()
    {
        creamindex++;
        Debug.Log(creamindex);
        // The index advances even when the gate below fails. Two presses with no wrapper shown
        // move it from -1 to 1; after a wrapper is picked, one more press shows element 2.
        if (creamindex > 3) { creamindex = 0; }

        if (wrapperrenderer.enabled)
        {
            for (int i = 0; i < 4; i++)
            {
                if (i == creamindex)
                {
                    cream[creamindex].GetComponent<SpriteRenderer>().enabled = true;
                    creamrenderer = cream[creamindex].GetComponent<SpriteRenderer>();
                }
                else { cream[i].GetComponent<SpriteRenderer>().enabled = false; }
            }
        }
    }
    public void Decor()
    {
        decorindex++;
        Debug.Log(decorindex);
        if (decorindex > 3) { decorindex = 0; }
        // Gated on the cream layer rather than the wrapper, so decor needs a visible cream choice.
        if (creamrenderer.enabled)
        {
            for (int i = 0; i < 4; i++)
            {
                if (i == decorindex)
                {
                    decor[decorindex].GetComponent<SpriteRenderer>().enabled = true;
                    decorrenderer = decor[decorindex].GetComponent<SpriteRenderer>();
                }
                else { decor[i].GetComponent<SpriteRenderer>().enabled = false; }
            }
        }
    }
    public void Tie()
    {
        tieindex++;
        Debug.Log(tieindex);
        if (tieindex > 3) { tieindex = 0; }
        if (wrapperrenderer.enabled)
        {
            for (int i = 0; i < 4; i++)
            {
                if (i == tieindex)
                {
                    tie[tieindex].GetComponent<SpriteRenderer>().enabled = true;
                    tierenderer = tie[tieindex].GetComponent<SpriteRenderer>();
                }
                else { tie[i].GetComponent<SpriteRenderer>().enabled = false; }
            }
        }
    }
    IEnumerator showyes()
    {
        while (true)
        {
            // The button is only ever enabled here and never disabled again, and the loop runs for
            // the life of the object.
            if (wrapperrenderer.enabled == true && creamrenderer.enabled == true && decorrenderer.enabled == true && tierenderer.enabled == true)
            {
                GameObject.Find("yes").GetComponent<tk2dButton>().enabled = true;
            }
            yield return null;
        }
    }
    public void buttonyes()
    {
        // Locking all four grid buttons freezes the choices once they are confirmed.
        GameObject.Find("Grid2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Grid3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Grid4").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Grid").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void loadscene()
    {
        SceneManager.LoadScene("CCScene_1");
    }

}
