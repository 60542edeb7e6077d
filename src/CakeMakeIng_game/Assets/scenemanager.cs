/*
 * Each public handler stores a number from 3 to 7 in the static LoadingScene.SceneNumber, then
 * loads the scene named LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class scenemanager : MonoBehaviour
{
    public GameObject VideoPanel;
    string color = "color";
    string creamy = "creamy";
    string fresh = "fresh";
    string vanila = "vanila";
    string heart = "heart";
    public void colorsceneclick()
    {
        // A static field keeps its value across scene loads, so it is set before LoadScene; the
        // handlers below follow the same order with 4 through 7.
        LoadingScene.SceneNumber = 3;
        SceneManager.LoadScene("LoadingScene");
    }
    public void creamysceneclick()
    {
        LoadingScene.SceneNumber = 4;
        SceneManager.LoadScene("LoadingScene");
    }
    public void freshsceneclick()
    {
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene");
    }
    public void vanilasceneclick()
    {
        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene");
    }
    public void heartsceneclick()
    {
        LoadingScene.SceneNumber = 7;
        SceneManager.LoadScene("LoadingScene");
    }
}
