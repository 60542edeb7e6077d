/*
 * Runs a five-step spoon-and-tray sequence, then loads the scene "creamycooking2".
 * OnTriggerEnter2D counts each entry of the object named "spoon". On entries 1 to 5 it sends the
 * spoon to a fixed spot and starts playSprite. After a delay, playSprite reveals the sprite that
 * matches the count (S0 to S4) and brings the spoon back in two hops. It then re-enables the
 * spoon's collider so the next entry can happen. The counter field is the only state the two
 * methods share. On the fifth pass, the spoon rides off with Bowl, the five sprites ride off with
 * Cup-Cake-Tray, and the next scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class creamycooking1 : MonoBehaviour {

	/// <summary>
	/// Counts how many times the spoon has entered. Values 1 to 5 each pick a drop position here
	/// and a sprite in playSprite. From 6 upward, an entry only hides the arrow.
	/// </summary>
	public int counter;

	// Use this for initialization
	void Start () {
		// Sets the shared GameManager value obj to -1 each time this scene's object starts.
		GameManager.Instance.obj = -1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other){

		// The match is by exact object name, so renaming "spoon" in the scene stops this trigger
		// from firing.
		if (other.gameObject.transform.name == "spoon") 
		{
			counter++;
			// The arrow is hidden on every entry. playSprite shows it again only if counter has
			// not reached 5.
			GameObject.Find ("Arrow (1)").GetComponent<SpriteRenderer> ().enabled = false;

			// Turning the spoon's collider off before the tween stops it from re-entering
			// mid-move. Each scoop therefore adds exactly one to counter until playSprite turns
			// the collider back on.
			if(counter == 1){
				GameObject.Find ("spoon").GetComponent<BoxCollider2D>().enabled = false;
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position",new Vector3(-2.12f,1.25f,0), "time", 0.75f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());
			}

			if(counter == 2){
				GameObject.Find ("spoon").GetComponent<BoxCollider2D>().enabled = false;
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position",new Vector3(-2.29f,-0.23f,0), "time", 0.75f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());
			}

			if(counter == 3){
				GameObject.Find ("spoon").GetComponent<BoxCollider2D>().enabled = false;
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position",new Vector3(-1.1f,0.6f,0), "time", 0.75f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());
			}

			if(counter == 4){
				GameObject.Find ("spoon").GetComponent<BoxCollider2D>().enabled = false;
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position",new Vector3(0.27f,1.27f,0), "time", 0.75f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());
			}

			if(counter == 5){
				GameObject.Find ("spoon").GetComponent<BoxCollider2D>().enabled = false;
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position",new Vector3(-0.01f,-0.02f,0), "time", 0.75f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());
			}
		}
	}

	IEnumerator playSprite(){

		// counter is read after this 0.5 s wait. The spoon's collider is still off, so counter
		// cannot change in between, and the sprite shown matches the entry that started this
		// coroutine.
		yield return new WaitForSeconds (0.5f);

		if (counter == 1) {
			GameObject.Find("S0").GetComponent<SpriteRenderer>().enabled = true;
		}
		else if (counter == 2) {
			GameObject.Find("S1").GetComponent<SpriteRenderer>().enabled = true;
		}
		else if (counter == 3) {
			GameObject.Find("S2").GetComponent<SpriteRenderer>().enabled = true;
		}
		else if (counter == 4) {
			GameObject.Find("S3").GetComponent<SpriteRenderer>().enabled = true;
			// Only the fourth pass also snaps Bake-Sprite to a new local spot, in 0.1 s.
			iTween.MoveTo(GameObject.Find("Bake-Sprite"), iTween.Hash("position",new Vector3(-0.02f,-0.1f,0), "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
		else if (counter == 5) {
			GameObject.Find("S4").GetComponent<SpriteRenderer>().enabled = true;
		}

		yield return new WaitForSeconds(0.2f);

		// Bake-Sprite (1) stays hidden while the spoon makes its two return hops, about 1 s, and
		// reappears just below.
		GameObject.Find ("Bake-Sprite (1)").GetComponent<SpriteRenderer>().enabled = false;

		// Each 0.5 s tween is followed by a 0.5 s wait, so the spoon reaches (3.87, 0.64) before
		// its collider is turned back on.
		iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position",new Vector3(1.27f,1.29f,0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position",new Vector3(3.87f,0.64f,0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("spoon").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find ("Bake-Sprite (1)").GetComponent<SpriteRenderer>().enabled = true;

		if (counter != 5) {
			GameObject.Find ("Arrow (1)").GetComponent<SpriteRenderer> ().enabled = true;
		}

		if (counter == 5) {
						// Once the spoon is parented to Bowl, it moves along with Bowl's tween off
						// to x = 10.
						GameObject.Find ("spoon").transform.parent = GameObject.Find ("Bowl").transform;
						yield return new WaitForSeconds (1f);
						iTween.MoveTo (GameObject.Find ("Bowl"), iTween.Hash ("position", new Vector3 (10f, 1.03f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
						// All five sprites are parented to Cup-Cake-Tray so that they slide away
						// together with the tray's tween.
						GameObject.Find ("S0").transform.parent = GameObject.Find ("Cup-Cake-Tray").transform;
						GameObject.Find ("S1").transform.parent = GameObject.Find ("Cup-Cake-Tray").transform;
						GameObject.Find ("S2").transform.parent = GameObject.Find ("Cup-Cake-Tray").transform;
						GameObject.Find ("S3").transform.parent = GameObject.Find ("Cup-Cake-Tray").transform;
						GameObject.Find ("S4").transform.parent = GameObject.Find ("Cup-Cake-Tray").transform;
		
						yield return new WaitForSeconds (2f);
						iTween.MoveTo (GameObject.Find ("Cup-Cake-Tray"), iTween.Hash ("position", new Vector3 (-7.12f, 0.29f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
						yield return new WaitForSeconds (1.5f);
						// The load comes 1 + 2 + 1.5 = 4.5 s after the fifth pass re-enables the
						// spoon collider.
						SceneManager.LoadScene ("creamycooking2");
				}
	}
}
