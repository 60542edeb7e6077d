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

    int num = -1;
    int n = -1;
    int x = -1;
    int y = -1;
    private void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.top);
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
        num++;
        Debug.Log(num);
        if (num > 3) { num = 0; }
        for (int i = 0; i < 4; i++)
        {
            if (i == num)
            {
                wrapperrenderer = warpper[num].GetComponent<SpriteRenderer>();
                warpper[num].GetComponent<SpriteRenderer>().enabled = true;
            }
            else { warpper[i].GetComponent<SpriteRenderer>().enabled = false; }
        }
    }
    public void Cream()
    {
        n++;
        Debug.Log(n);
        if (n > 3) { n = 0; }

        if (wrapperrenderer.enabled)
        {
            for (int i = 0; i < 4; i++)
            {
                if (i == n)
                {
                    cream[n].GetComponent<SpriteRenderer>().enabled = true;
                    creamrenderer = cream[n].GetComponent<SpriteRenderer>();
                }
                else { cream[i].GetComponent<SpriteRenderer>().enabled = false; }
            }
        }
    }
    public void Decor()
    {
        x++;
        Debug.Log(x);
        if (x > 3) { x = 0; }
        if (creamrenderer.enabled)
        {
            for (int i = 0; i < 4; i++)
            {
                if (i == x)
                {
                    decor[x].GetComponent<SpriteRenderer>().enabled = true;
                    decorrenderer = decor[x].GetComponent<SpriteRenderer>();
                }
                else { decor[i].GetComponent<SpriteRenderer>().enabled = false; }
            }
        }
    }
    public void Tie()
    {
        y++;
        Debug.Log(y);
        if (y > 3) { y = 0; }
        if (wrapperrenderer.enabled)
        {
            for (int i = 0; i < 4; i++)
            {
                if (i == y)
                {
                    tie[y].GetComponent<SpriteRenderer>().enabled = true;
                    tierenderer = tie[y].GetComponent<SpriteRenderer>();
                }
                else { tie[i].GetComponent<SpriteRenderer>().enabled = false; }
            }
        }
    }
    IEnumerator showyes()
    {
        while (true)
        {
            if (wrapperrenderer.enabled == true && creamrenderer.enabled == true && decorrenderer.enabled == true && tierenderer.enabled == true)
            {
                GameObject.Find("yes").GetComponent<tk2dButton>().enabled = true;
            }
            yield return null;
        }
    }
    public void buttonyes()
    {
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
