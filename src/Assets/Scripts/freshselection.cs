/*
 * Resets selection_cake to -1 on load and offers eight buttons, each switching to a fixed scene by
 * name. Every name must be in the build's scene list for LoadScene to find it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class freshselection : MonoBehaviour
{
    void Start()
    {
        GameManager.Instance.selection_cake = -1;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void button1()
    {
        // Set before the load so the static value is already in place when LoadingScene runs.
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene");
    }
    public void button2()
    {

        SceneManager.LoadScene("fresh_prepare");
    }
    public void button3()
    {
        SceneManager.LoadScene("freshcookingselection");
    }
    public void button4()
    {
        SceneManager.LoadScene("freshdecorselection");
    }
    public void button5()
    {
        SceneManager.LoadScene("fresh_cooking");
    }
    public void button6()
    {
        SceneManager.LoadScene("fresh decorate");
    }
    public void button7()
    {
        SceneManager.LoadScene("freshdecor2");
    }
    public void button8()
    {
        SceneManager.LoadScene("CCScene_1");
    }
}
