/*
 * Runs a two-round cake decoration sequence from 2D trigger contacts, and each stage enables the
 * collider that starts the next. The yellow, pink and green tubes are triggered in turn. Each one
 * moves into place, animates a UI Image fill, reveals a cream layer and unlocks the next tube.
 * After green, the pieces heart, heart (1) and heart (2) are placed one by one, then moveobj
 * parents them to the creams and swaps the trays. The heart2 pieces repeat those placements, and
 * then movelastobj sends the tray off and shows Next-Btn. Every stage writes
 * GameManager.Instance.piping.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class heartdecorate : MonoBehaviour {

	// Use this for initialization
    void Start()
    {
        // Resets the shared obj and piping fields when the scene starts. The triggers below then
        // set piping to 2, 4 or 6.
        GameManager.Instance.obj = -1;
        GameManager.Instance.piping = 0;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Each check is a separate if on an exact name, and all the names differ, so one contact
	/// starts at most one branch. A tube and the heart piece of the same colour write the same
	/// piping value: yellow and the first heart of a set write 2, pink and the second write 4,
	/// green and the third write 6.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){

        
        if (other.gameObject.transform.name == "yellow")
        {
            GameManager.Instance.piping = 2;
            GameObject.Find("handyellow (1)").GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(yellowcream());
        }
		if (other.gameObject.transform.name == "pink") {
            GameManager.Instance.piping = 4;
            GameObject.Find ("handpink (1)").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (pinkcream());
		}
		if (other.gameObject.transform.name == "green") {
            GameManager.Instance.piping = 6;
            GameObject.Find ("handgreen (1)").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (greencream());
		}
		// Each heart branch turns its own collider off and the next piece's collider on, so the
		// pieces go down in order. heart and heart2 share the same three target positions.
		if (other.gameObject.transform.name == "heart") {
            GameManager.Instance.piping = 2;
            GameObject.Find ("handyellow (1)").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("heart"), iTween.Hash("position",new Vector3(-3.25f,.1f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
			GameObject.Find ("heart").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("heart (1)").GetComponent<BoxCollider2D>().enabled = true;
			StartCoroutine(yellowhand());
		}
		if (other.gameObject.transform.name == "heart2") {
            GameManager.Instance.piping = 2;
            GameObject.Find ("handyellow (1)").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("heart2"), iTween.Hash("position",new Vector3(-3.25f,.1f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
			GameObject.Find ("heart2").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("heart2 (1)").GetComponent<BoxCollider2D>().enabled = true;
			StartCoroutine(yellowhand());
		}
		if (other.gameObject.transform.name == "heart (1)") {
            GameManager.Instance.piping = 4;
            GameObject.Find ("handpink (1)").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("heart (1)"), iTween.Hash("position",new Vector3(-2.85f,.89f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
			GameObject.Find ("heart (1)").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("heart (2)").GetComponent<BoxCollider2D>().enabled = true;
			StartCoroutine(yellowhand());
		}
		if (other.gameObject.transform.name == "heart2 (1)") {
            GameManager.Instance.piping = 4;
            GameObject.Find ("handpink (1)").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("heart2 (1)"), iTween.Hash("position",new Vector3(-2.85f,.89f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
			GameObject.Find ("heart2 (1)").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("heart2 (2)").GetComponent<BoxCollider2D>().enabled = true;
			StartCoroutine(yellowhand());
		}
		if (other.gameObject.transform.name == "heart (2)") {
            GameManager.Instance.piping = 6;
            GameObject.Find ("handgreen (1)").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("heart (2)"), iTween.Hash("position",new Vector3(-2.2f,.4f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
			GameObject.Find ("heart (2)").GetComponent<BoxCollider2D>().enabled = false;
			StartCoroutine (moveobj());
		}
		// heart2 (2) ends the second round, and it also hides handyellow, which the earlier
		// yellowhand calls left on.
		if (other.gameObject.transform.name == "heart2 (2)") {
            GameManager.Instance.piping = 6;
            GameObject.Find ("handgreen (1)").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("heart2 (2)"), iTween.Hash("position",new Vector3(-2.2f,.4f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
			GameObject.Find ("heart2 (2)").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("handyellow").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (movelastobj());
		}
	}
	/// <summary>
	/// Runs after the last heart2 piece. At 1.5 s the heart2 pieces become children of the three
	/// cream objects, at 2.5 s Heart-Tray2 (1) moves to x 7, and at 3.5 s Next-Btn is shown.
	/// </summary>
	IEnumerator movelastobj(){
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("heart2 (1)").transform.parent = GameObject.Find ("Cream (1)").transform;
		GameObject.Find ("heart2 (2)").transform.parent = GameObject.Find ("Cream (2)").transform;
		GameObject.Find ("heart2").transform.parent = GameObject.Find ("Cream").transform;
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("Heart-Tray2 (1)"), iTween.Hash("position",new Vector3(7,-1.78f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
		yield return new WaitForSeconds (1);
		GameObject.Find ("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
	}
	/// <summary>
	/// Runs after the third heart. At 1 s the hearts are parented to the creams. At 2 s Plate moves
	/// to x -7, Heart-Tray2 moves to x 7 and the heart sprites hide. At 3 s Plate returns to
	/// (-2.33, -2.11), and at 4 s Heart-Tray2 (1) moves in to x 1.
	/// </summary>
	IEnumerator moveobj(){
		yield return new WaitForSeconds (1);
		GameObject.Find ("heart (1)").transform.parent = GameObject.Find ("Cream (1)").transform;
		GameObject.Find ("heart (2)").transform.parent = GameObject.Find ("Cream (2)").transform;
		GameObject.Find ("heart").transform.parent = GameObject.Find ("Cream").transform;
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("Plate"), iTween.Hash("position",new Vector3(-7,-1.78f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
		GameObject.Find ("heart").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("heart (1)").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("heart (2)").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Heart-Tray2"), iTween.Hash("position",new Vector3(7,-1.78f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
        yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("Plate"), iTween.Hash("position",new Vector3(-2.33f,-2.11f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("Heart-Tray2 (1)"), iTween.Hash("position",new Vector3(1,-1.78f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
	}
	/// <summary>
	/// Shows handyellow one second after each of the first two placements in a round.
	/// </summary>
	IEnumerator yellowhand(){
		yield return new WaitForSeconds (1);
		GameObject.Find ("handyellow").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// All three tube coroutines move the tube for one second, then run 200 steps that raise the
	/// fill by 0.01, starting at 0.01. Image.fillAmount is clamped to 0–1, so the fill is full at
	/// step 100 and stays full for the other 100 steps. Each tiny WaitForSeconds resumes no sooner
	/// than the next frame, so the fill takes about 200 frames and depends on frame rate.
	/// </summary>
	IEnumerator yellowcream(){
		iTween.MoveTo (GameObject.Find ("yellow"), iTween.Hash("position",new Vector3(-1.9f,-1.2f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
		yield return new WaitForSeconds (1);
		float fill_amount = 0.01f;
		for (int i = 0; i < 200; i++) {
			GameObject.Find ("Image").GetComponent<Image> ().fillAmount = fill_amount;
			fill_amount += .01f;
			yield return new WaitForSeconds (0.000000000000000000002f);
		}
		// After a one-second pause the yellow tube is hidden and pink's collider is enabled, which
		// lets the pink branch fire. The fill is reset to 0.
		yield return new WaitForSeconds(1);
		GameObject.Find ("yellow").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("pink").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("Cream").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Image").GetComponent<Image> ().fillAmount = 0f;
		GameObject.Find ("handgreen").GetComponent<SpriteRenderer> ().enabled = true;
	}
	IEnumerator pinkcream(){
		iTween.MoveTo (GameObject.Find ("pink"), iTween.Hash("position",new Vector3(-1.44f,-.31f,-.68f),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
		yield return new WaitForSeconds (1);
		float fill_amount = 0.01f;
		for (int i = 0; i < 200; i++) {
			GameObject.Find ("Image (1)").GetComponent<Image> ().fillAmount = fill_amount;
			fill_amount += .01f;
			yield return new WaitForSeconds (0.00000000000000000002f);
		}
		yield return new WaitForSeconds(1);
		GameObject.Find ("pink").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("green").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("Cream (1)").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Image (1)").GetComponent<Image> ().fillAmount = 0f;
		GameObject.Find ("handpink").GetComponent<SpriteRenderer> ().enabled = true;
	}
	IEnumerator greencream(){
		iTween.MoveTo (GameObject.Find ("green"), iTween.Hash("position",new Vector3(-.83f,-1.04f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
		yield return new WaitForSeconds (1);
		float fill_amount = 0.01f;
		for (int i = 0; i < 200; i++) {
			GameObject.Find ("Image (2)").GetComponent<Image> ().fillAmount = fill_amount;
			fill_amount += .01f;
			yield return new WaitForSeconds (0.00000000000000000000000002f);
		}
		// Unlike the other two tubes, green has no pause before it hides; its pause comes next,
		// before the tray moves in.
		GameObject.Find ("green").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Cream (2)").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Image (2)").GetComponent<Image> ().fillAmount = 0f;
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("Heart-Tray2"), iTween.Hash("position",new Vector3(1,-1.78f,0),"time",1,"easetype",iTween.EaseType.linear,"islocal",true ));
		// Starts the heart round by enabling heart's collider and disabling all three tube
		// colliders, so the tubes stop raising trigger events.
		GameObject.Find ("heart").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("handyellow").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("yellow").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("pink").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("green").GetComponent<BoxCollider2D> ().enabled = false;

	}

}
