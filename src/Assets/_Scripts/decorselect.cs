/*
 * Its one public method, button1, loads the scene CCscene8 by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class decorselect : MonoBehaviour
{


	void Start()
	{

	}


	void Update()
	{

	}

	public void button1()
	{
		SceneManager.LoadScene("CCscene8");
	}


}
