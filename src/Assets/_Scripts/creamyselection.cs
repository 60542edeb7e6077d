/*
 * Shows a DorbeVan banner at TOPCENTER and resets GameManager.Instance.selection_cake to -1.
 * button1 to button7 each load one named scene. button8 instead stores 4 in
 * LoadingScene.SceneNumber before loading LoadingScene as the single scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class creamyselection : MonoBehaviour
{


	// Use this for initialization
	void Start()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOPCENTER);
		GameManager.Instance.selection_cake = -1;
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void button1()
	{
		SceneManager.LoadScene("creamy mixing");
	}
	public void button2()
	{
		SceneManager.LoadScene("creamycookingselect");
	}
	public void button3()
	{
		SceneManager.LoadScene("creamy_cooking1");
	}
	public void button4()
	{
		SceneManager.LoadScene("creamycooking3");

	}
	public void button5()
	{
		SceneManager.LoadScene("creamydecor select");

	}
	public void button6()
	{
		SceneManager.LoadScene("creamydecor");
	}
	public void button7()
	{
		SceneManager.LoadScene("CCScene_1");
	}
	public void button8()
	{
		LoadingScene.SceneNumber = 4;
		SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
	}
}
