/*
 * A scene menu whose public methods each load a scene by name. Start first calls
 * DorbeVan.ShowAddBanner with BannerTop and resets GameManager.Instance.selection_cake to -1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class heartselection : MonoBehaviour {

	// Use this for initialization
	void Start () {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BannerTop);
        GameManager.Instance.selection_cake=-1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void button1(){
        // SceneNumber is set before the load, so it already holds 7 when LoadingScene starts. The
        // other buttons load their targets directly.
        LoadingScene.SceneNumber = 7;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);

        
	}

    public void button2()
    {

        SceneManager.LoadScene("heartshopping");
    }
	public void button3(){

        // button3 and button6 open the same scene.
        SceneManager.LoadScene("heartcookingselection");
	}
	public void button4(){
        SceneManager.LoadScene("heartcooking");
	}
	public void button5(){
        SceneManager.LoadScene("heartcooking3");
	}
	public void button6(){
        SceneManager.LoadScene("heartcookingselection");
	}
	public void button7(){
        SceneManager.LoadScene("heartdecor1");
	}
	public void button8(){
        SceneManager.LoadScene("CCScene_1");
	}
	public void button9(){
        SceneManager.LoadScene("heartcooking4");
	}

}
