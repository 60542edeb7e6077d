/*
 * Handles the selection screen's buttons: each public method loads one named scene. On start, it
 * calls DorbeVan to show a banner and sets GameManager.Instance.selection_cake to -1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class colorfulselection : MonoBehaviour
{
    public GameObject VideoPanel;

    string color = "color";
    string creamy = "creamy";
    string fresh = "fresh";
    string vanila = "vanila";
    string heart = "heart";



    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BELOW_CENTER);

        GameManager.Instance.selection_cake = -1;
       
    }



    // Update is called once per frame
    void Update()
    {
        
    }

    public void button1()
    {
        // SceneNumber is static and keeps its value across the scene change, so it must be set
        // before LoadScene runs.
        LoadingScene.SceneNumber = 3;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);


    }

    public void button2()
    {
        SceneManager.LoadScene("colorfulcookingselect");
    }


    public void button3()
    {
        SceneManager.LoadScene("colorfuldecor select");
    }

    public void button4()
    {
        SceneManager.LoadScene("colorfulshoping");
    }

    public void button5()
    {
        SceneManager.LoadScene("colorfulcooking");
    }
    public void button6()
    {
        SceneManager.LoadScene("colorful decorate");
    }

    public void button7()
    {
        SceneManager.LoadScene("CCScene_1");
    }


    public void rewardadbuttonclick()
    {

        DorbeVan.ShowUnityAd();

    }

}
