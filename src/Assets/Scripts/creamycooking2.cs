/*
 * Runs an oven step with two door objects, "owendoor" and "ovendoor", each driven by a tk2dButton.
 * Start seeds the shared GameManager counter at 19 and oven at 0. When Cup-Cake-Tray enters the
 * trigger, its collider is turned off and it slides in. seconddoor swaps the doors and starts
 * doorclose, which runs a 15-second countdown only while the tray's collider is off. The countdown
 * sets oven to 5 and turns the tray collider back on. ovendoor adds one to counter and swaps the
 * doors back only when counter ends up even. Worked trace: 19, then seconddoor makes 20, then the
 * countdown finishes at 21, then ovendoor makes 22, which is even, so the doors swap back.
 */
using UnityEngine;
using System.Collections;
using tk2dRuntime.TileMap;
using UnityEngine.UI;

public class creamycooking2 : MonoBehaviour {

	/// <summary>
	/// The UI Text that shows the countdown. It is switched active only while the countdown runs.
	/// </summary>
	public Text weighttext;

	// Use this for initialization
	void Start () {
		GameManager.Instance.counter = 19;
		GameManager.Instance.obj = -1;
		GameManager.Instance.oven = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// doorclose runs up to its first wait before the increment on the last line of this method, so
	/// counter goes up only after the countdown has started.
	/// </summary>
	public void seconddoor(){
		GameObject.Find ("owendoor").GetComponent<SpriteRenderer>().enabled = false;
		GameManager.Instance.oven = 1;
		GameObject.Find ("owendoor").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("owendoor").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("ovendoor").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("ovendoor").GetComponent<tk2dButton>().enabled = true;
		StartCoroutine (doorclose ());
		Debug.Log (GameManager.Instance.counter);
		GameManager.Instance.counter ++;
	}

	/// <summary>
	/// The increment comes before ovendoormove checks parity, so that check sees the new value.
	/// </summary>
	public void ovendoor(){
		GameManager.Instance.counter ++;
		StartCoroutine (ovendoormove());
		GameObject.Find ("Cup-Cake-Tray").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find ("hndoven").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("hndtray").GetComponent<SpriteRenderer>().enabled = true;
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.transform.name == "Cup-Cake-Tray") 
		{
			// Turning the tray's collider off keeps it from triggering twice. It also marks the
			// tray as placed, which is the condition doorclose tests.
			other.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
			iTween.MoveTo(GameObject.Find("Cup-Cake-Tray"), iTween.Hash("position",new Vector3(2.89f,0.91f,0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find("owendoor").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
		}
	}

	IEnumerator doorclose(){
		// If the tray's collider is still on, the tray has not been placed, so nothing happens
		// apart from a one-frame yield.
		if (GameObject.Find ("Cup-Cake-Tray").GetComponent<BoxCollider2D>().enabled == false) {
			GameObject.Find ("owendoor").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("ovendoor").GetComponent<tk2dButton>().enabled = false;
			// i runs from 15 down to 0, giving 16 ticks of 0.9 s each, about 14.4 s. The text
			// reads "15 sec" through "0 sec".
			int i = 15;

			weighttext.gameObject.SetActive (true);
			while (i >= 0) {
				weighttext.text = i.ToString () + " sec";
				yield return new WaitForSeconds (0.9f);
				i--;
			}
			weighttext.gameObject.SetActive (false);

			GameManager.Instance.oven = 5;
			GameObject.Find ("hndtray").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("hndoven").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("Cup-Cake-Tray").GetComponent<BoxCollider2D>().enabled = true;
			GameManager.Instance.counter ++;
			// Switches which of the two objects named GameObject and GameObject (1) has an active
			// collider once baking ends.
			GameObject.Find("GameObject").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("GameObject (1)").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("owendoor").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("ovendoor").GetComponent<tk2dButton>().enabled = true;
		}
		else {
			yield return null;
		}
	}

	IEnumerator ovendoormove(){
		// The door swaps back only on an even counter. An odd value leaves the door state as it
		// is.
		if (GameManager.Instance.counter % 2 == 0) {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("ovendoor").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("ovendoor").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("owendoor").GetComponent<SpriteRenderer>().enabled = true;
		}
			Debug.Log ("inif");
	}
}
