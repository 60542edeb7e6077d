/*
 * Pours from three bottles in turn into Bowl. Start sets the shared GameManager value hand to 29.
 * OnTriggerEnter2D reacts to Bottle, Bottle2 or Bottle3: it sets hand to 31, hides the two hint
 * sprites, and moves the bottle over the bowl while turning it 100 degrees. It then starts that
 * bottle's coroutine. Each coroutine plays the part_thrd particles, shows three drop sprites one
 * second apart, then replaces them with a filled-bowl sprite. Next it puts the bottle back, sends
 * Bowl out to x = -6 and the bottle out to (7, 2), and clears the fill. The first two coroutines
 * then bring Bowl back and move the next bottle in. Only at their end do they enable that bottle's
 * collider and the hnbottle hint, so each pour is armed only after the previous one finishes. The
 * third coroutine instead starts nextbutton, which shows the Next button.
 */
using UnityEngine;
using System.Collections;

public class creamycooking3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.obj = -1;
		GameManager.Instance.hand = 29;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		
		
		// The three branches differ only in which bottle they move and which coroutine they start.
		// Each is matched by exact object name.
		if (other.gameObject.transform.name == "Bottle") 
		{
			// hand goes to 31 on any pour. Start set it to 29.
			GameManager.Instance.hand = 31;
			GameObject.Find ("hnbwl").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("hnbottle").GetComponent<SpriteRenderer>().enabled = false;
			// Move and rotate both last 1.5 s, so the bottle is fully tipped when the particles
			// start 1 s later, or shortly after.
			iTween.MoveTo(GameObject.Find("Bottle"), iTween.Hash("position",new Vector3(0.42f,0.76f,0), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.RotateTo(GameObject.Find("Bottle"), iTween.Hash("rotation",new Vector3(0,0,100), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			StartCoroutine(movebottle());
		}

		if (other.gameObject.transform.name == "Bottle2") 
		{
			GameManager.Instance.hand = 31;
			GameObject.Find ("hnbwl").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("hnbottle").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("Bottle2"), iTween.Hash("position",new Vector3(0.42f,0.76f,0), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.RotateTo(GameObject.Find("Bottle2"), iTween.Hash("rotation",new Vector3(0,0,100), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			StartCoroutine(movebottle2());
		}

		if (other.gameObject.transform.name == "Bottle3") 
		{
			GameManager.Instance.hand = 31;
			GameObject.Find ("hnbwl").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("hnbottle").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("Bottle3"), iTween.Hash("position",new Vector3(0.42f,0.76f,0), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.RotateTo(GameObject.Find("Bottle3"), iTween.Hash("rotation",new Vector3(0,0,100), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			StartCoroutine(movebottle3());
		}
	}

	/// <summary>
	/// Adds up to 14 s of waits from the trigger to Bottle2 becoming usable.
	/// </summary>
	IEnumerator movebottle(){
		yield return new WaitForSeconds (1f);
		// part_thrd is played by all three pours and stopped by each one, so only one pour at a
		// time can use it.
		GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Drop").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Drop (1)").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Drop (2)").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Stop ();
		// Sprite takes the place of the three drop sprites as the poured result. It is hidden
		// again below while Bowl is away.
		GameObject.Find ("Sprite").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Drop").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Drop (1)").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Drop (2)").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (1f);
		iTween.RotateTo(GameObject.Find("Bottle"), iTween.Hash("rotation",new Vector3(0,0,0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("Bottle"), iTween.Hash("position",new Vector3(1.81f,-0.31f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2f);
		// Bowl leaves to x = -6 and comes back to (-0.62, -0.7106), the spot all three pours
		// return it to.
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position",new Vector3(-6f,-0.31f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("Bottle"), iTween.Hash("position",new Vector3(7f,2f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("Sprite").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position",new Vector3(-0.62f,-0.7106f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("Bottle2"), iTween.Hash("position",new Vector3(1.81f,-0.31f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);
		// Bottle2 becomes triggerable only here, at the end of the first pour.
		GameObject.Find ("Bottle2").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("hnbottle").GetComponent<SpriteRenderer>().enabled = true;
	}

	/// <summary>
	/// Matches movebottle, but with the Drop2 and Sprite2 objects. The wait before Sprite2 is
	/// hidden is 1 s instead of 2 s, for 13 s in all, and it finishes by arming Bottle3.
	/// </summary>
	IEnumerator movebottle2(){
		yield return new WaitForSeconds (1f);
		GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Drop2").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Drop2 (1)").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Drop2 (2)").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("Sprite2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Drop2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Drop2 (1)").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Drop2 (2)").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (1f);
		iTween.RotateTo(GameObject.Find("Bottle2"), iTween.Hash("rotation",new Vector3(0,0,0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("Bottle2"), iTween.Hash("position",new Vector3(1.81f,-0.31f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position",new Vector3(-6f,-0.31f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("Bottle2"), iTween.Hash("position",new Vector3(7f,2f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Sprite2").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position",new Vector3(-0.62f,-0.7106f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("Bottle3"), iTween.Hash("position",new Vector3(1.81f,-0.31f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Bottle3").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("hnbottle").GetComponent<SpriteRenderer>().enabled = true;
	}

	/// <summary>
	/// The last pour: the wait before the particles stop is 1 s, and the return move takes 1 s.
	/// Bowl is not brought back and no further bottle is armed, so its waits add up to 8.2 s before
	/// nextbutton starts.
	/// </summary>
	IEnumerator movebottle3(){
		yield return new WaitForSeconds (1f);
		GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Drop3").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Drop3 (1)").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Drop3 (2)").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("Sprite3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Drop3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Drop3 (1)").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Drop3 (2)").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (1f);
		iTween.RotateTo(GameObject.Find("Bottle3"), iTween.Hash("rotation",new Vector3(0,0,0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("Bottle3"), iTween.Hash("position",new Vector3(1.81f,-0.31f,0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position",new Vector3(-6f,-0.31f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("Bottle3"), iTween.Hash("position",new Vector3(7f,2f,0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("Sprite3").GetComponent<SpriteRenderer> ().enabled = false;
		// Started as a separate coroutine, so the Next button appears 0.5 s after Sprite3 is
		// hidden.
		StartCoroutine (nextbutton ());
	}

	IEnumerator nextbutton(){
		yield return new WaitForSeconds (0.5f);
		// Both the sprite and the tk2dButton are enabled, so the button becomes visible and
		// clickable at the same moment.
		GameObject.Find ("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("Next-Btn").GetComponent<tk2dButton>().enabled = true;
	}
}
