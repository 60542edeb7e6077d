/*
 * Menu handlers that each open one scene by name; Start calls DorbeVan.ShowAddBanner at the top
 * position and resets GameManager.Instance.selection_cake to -1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class vanilaselection : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.top);
        GameManager.Instance.selection_cake = -1;

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void button1()
    {
        // Set before the load; a static field keeps its value across the scene change, so it is
        // still there afterwards.
        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }

    public void button2()
    {
        SceneManager.LoadScene("vanilashoping");
    }

    public void button3()
    {
        SceneManager.LoadScene("vanilacookingselection");
    }

    public void button4()
    {
        SceneManager.LoadScene("vanillacooking");
    }

    public void button5()
    {
        SceneManager.LoadScene("vaniladecorselection");
    }

    public void button6()
    {
        SceneManager.LoadScene("vanilladecor");
    }

    public void button7()
    {
        SceneManager.LoadScene("CCScene_1");
    }
}
