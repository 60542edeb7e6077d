/*
 * Runs a step-by-step apple cutting sequence driven by 2D trigger contacts. When a tagged apple
 * touches the object carrying this component, the apple is snapped into place, loses its Drag
 * handling and gets its own collider1, so the later cutter touch is handled on the apple itself;
 * that touch runs movecutter, which shakes the cutter, reveals applecort and gives applecort a
 * collider1 so the knife touch starts moveknife. moveknife shows one set of slices chosen by
 * GameManager.Instance.slice, starts move_slice through moveslice, then advances
 * GameManager.Instance.count and hands Drag to the next apple. Progress lives in
 * GameManager.Instance fields and objects are found by name with GameObject.Find.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Added both in the scene and at runtime to each apple and to applecort, so several instances can
/// exist at once and each one reacts to its own trigger contacts.
/// </summary>
public class collider1 : MonoBehaviour {

	/// <summary>
	/// Per-instance counter, separate from GameManager.Instance.count; only moveknife raises it,
	/// and it is only logged.
	/// </summary>
	public int count;
	/// <summary>
	/// Start runs for every instance, including those added with AddComponent below, so each new
	/// collider1 resets the shared obj value to -1 again.
	/// </summary>
	void Start () {
		GameManager.Instance.obj = -1;
	}


	/// <summary>
	/// The checks are independent ifs, not else-ifs, but each compares against a different tag or
	/// name, so one contact runs at most one block.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		// Each apple tag maps to one scene object: apple1 to "Apple (1)", apple2 to "Apple (2)",
		// apple3 to "Apple"; the three blocks are otherwise identical.
		if (other.gameObject.transform.tag == "apple1") {
			// Hints are hidden by disabling the SpriteRenderer rather than deactivating the
			// object, so later GameObject.Find calls, which only see active objects, still locate
			// them.
			GameObject.Find ("handboard").GetComponent<SpriteRenderer> ().enabled = false;
			// Snaps the apple in local space to (-2.43, -1.94) over 0.2 seconds so every apple
			// ends up at the same spot on the board.
			iTween.MoveTo(GameObject.Find("Apple (1)"),iTween.Hash("position",new Vector3(-2.43f,-1.94f,0),"time",0.2f,"easetype",iTween.EaseType.linear,"islocal",true));
			GameObject.Find ("handcutter").GetComponent<SpriteRenderer> ().enabled = true;
			// The cutter can only raise trigger events once its BoxCollider2D is on; movecutter
			// turns it off again when cutting ends.
			GameObject.Find ("Cutter").GetComponent<BoxCollider2D> ().enabled = true;
			// GameManager.Instance.apple works as a step marker: 1 here, 2 on cutter contact, 3
			// when the knife is ready, 4 on knife contact, 5 after slicing, 0 when the next apple
			// is offered.
			GameManager.Instance.apple = 1;
			GameObject.Find ("Cutter").GetComponent<SpriteRenderer> ().sortingOrder = 19;
			// Removing Drag stops the player from moving the apple after it has been placed.
			Destroy (GameObject.Find ("Apple (1)").GetComponent<Drag>());
			// Unity reports 2D trigger contacts only when at least one of the two colliders has a
			// Rigidbody2D; kinematic with zero gravity keeps the apple where the tween put it.
			GameObject.Find ("Apple (1)").AddComponent<Rigidbody2D> ();
			GameObject.Find ("Apple (1)").GetComponent<Rigidbody2D> ().gravityScale = 0;
			GameObject.Find ("Apple (1)").GetComponent<Rigidbody2D> ().isKinematic = true;
			// Gives the apple its own collider1, so the cutter contact is handled by the instance
			// on the apple.
			GameObject.Find ("Apple (1)").AddComponent<collider1> ();
		}
		if (other.gameObject.transform.tag == "apple2") {
			GameObject.Find ("handboard").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo(GameObject.Find("Apple (2)"),iTween.Hash("position",new Vector3(-2.43f,-1.94f,0),"time",0.2f,"easetype",iTween.EaseType.linear,"islocal",true));
			GameObject.Find ("handcutter").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Cutter").GetComponent<BoxCollider2D> ().enabled = true;
			GameManager.Instance.apple = 1;
			GameObject.Find ("Cutter").GetComponent<SpriteRenderer> ().sortingOrder = 19;

			Destroy (GameObject.Find ("Apple (2)").GetComponent<Drag>());
			GameObject.Find ("Apple (2)").AddComponent<Rigidbody2D> ();
			GameObject.Find ("Apple (2)").GetComponent<Rigidbody2D> ().gravityScale = 0;
			GameObject.Find ("Apple (2)").GetComponent<Rigidbody2D> ().isKinematic = true;
			GameObject.Find ("Apple (2)").AddComponent<collider1> ();
		}
		if (other.gameObject.transform.tag == "apple3") {
			GameObject.Find ("handboard").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo(GameObject.Find("Apple"),iTween.Hash("position",new Vector3(-2.43f,-1.94f,0),"time",0.2f,"easetype",iTween.EaseType.linear,"islocal",true));
			GameObject.Find ("handcutter").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Cutter").GetComponent<BoxCollider2D> ().enabled = true;
			GameManager.Instance.apple = 1;
			GameObject.Find ("Cutter").GetComponent<SpriteRenderer> ().sortingOrder = 19;

			Destroy (GameObject.Find ("Apple").GetComponent<Drag>());
			GameObject.Find ("Apple").AddComponent<Rigidbody2D> ();
			GameObject.Find ("Apple").GetComponent<Rigidbody2D> ().gravityScale = 0;
			GameObject.Find ("Apple").GetComponent<Rigidbody2D> ().isKinematic = true;
			GameObject.Find ("Apple").AddComponent<collider1> ();
		}
		// Matched by object name, not tag; the cutter is first pushed to (-2.48, -2.48) and
		// movecutter then takes over its motion.
		if (other.gameObject.transform.name == "Cutter") {
			GameManager.Instance.apple = 2;
			iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("position",new Vector3(-2.48f,-2.48f,0),"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
			GameObject.Find ("handboard").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (movecutter ());
		}
		// Knife contact, enabled once applecort carries collider1 and the knife collider has been
		// switched on by movecutter.
		if (other.gameObject.transform.name == "knife") {
			GameManager.Instance.apple = 4;
			GameObject.Find ("handboard").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("handknife").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("mark").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("position",new Vector3(-2.48f,-2.48f,0),"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
			StartCoroutine (moveknife ());
		}
	}

	/// <summary>
	/// Alternates the cutter between y -2.55 and -2.25 four times, waiting 0.3 seconds after each
	/// 0.3-second tween so each move starts as the previous one ends.
	/// </summary>
	IEnumerator movecutter() {
		iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("position",new Vector3(-2.48f,-2.55f,0),"time",0.3f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("position",new Vector3(-2.48f,-2.25f,0),"time",0.3f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("position",new Vector3(-2.48f,-2.55f,0),"time",0.3f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("position",new Vector3(-2.48f,-2.25f,0),"time",0.3f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("position",new Vector3(-2.48f,-2.55f,0),"time",0.3f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("position",new Vector3(-2.48f,-2.25f,0),"time",0.3f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("position",new Vector3(-2.48f,-2.55f,0),"time",0.3f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("position",new Vector3(-2.48f,-2.25f,0),"time",0.3f,"easetype",iTween.EaseType.linear,"islocal",true));
		// applecort is shown as the last upward move starts, before the whole apple is hidden
		// below.
		GameObject.Find ("applecort").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds(0.3f);
		// GameManager.Instance.count selects the apple being cut, in the order "Apple (1)",
		// "Apple", "Apple (2)"; with a count of 1, only "Apple" is hidden.
		if (GameManager.Instance.count == 0) {
			GameObject.Find ("Apple (1)").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (GameManager.Instance.count == 1) {
			GameObject.Find ("Apple").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (GameManager.Instance.count == 2) {
			GameObject.Find ("Apple (2)").GetComponent<SpriteRenderer> ().enabled = false;
		}
		// Moves the cutter aside to x -0.34 so it no longer overlaps the board.
		iTween.MoveTo(GameObject.Find("Cutter"),iTween.Hash("position",new Vector3(-0.34f,-2.25f,0),"time",0.3f,"easetype",iTween.EaseType.linear,"islocal",true));
		// Same Rigidbody2D and collider1 setup as the apples, so the knife contact is detected on
		// applecort.
		GameObject.Find ("applecort").AddComponent<Rigidbody2D> ();
		GameObject.Find ("applecort").GetComponent<Rigidbody2D> ().gravityScale = 0;
		GameObject.Find ("applecort").GetComponent<Rigidbody2D> ().isKinematic = true;
		GameObject.Find ("applecort").AddComponent<collider1> ();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("handknife").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("knife").GetComponent<BoxCollider2D> ().enabled = true;
		// Swapping colliders means the cutter can no longer start a new movecutter while the knife
		// step is active.
		GameObject.Find ("Cutter").GetComponent<BoxCollider2D> ().enabled = false;
		GameManager.Instance.apple = 3;
		GameObject.Find ("knife").GetComponent<SpriteRenderer> ().sortingOrder = 25;
	}
	/// <summary>
	/// Plays the knife chops, reveals one set of five slices and then either offers the next apple
	/// or, after the third apple, does not return to step 0.
	/// </summary>
	IEnumerator moveknife()
	{
		// The branches below read slice after this increment; if slice was 0 on entry, the "(1)"
		// slice set is the one shown.
		GameManager.Instance.slice += 1;
		count += 1;
		iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("position",new Vector3(-2.48f,-2.55f,0),"time",0.4f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("position",new Vector3(-2.48f,-2.25f,0),"time",0.4f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("position",new Vector3(-2.48f,-2.55f,0),"time",0.4f,"easetype",iTween.EaseType.linear,"islocal",true));
		// Each branch shows slice1 to slice4 of its set between chops, then hides applecort and
		// shows slice5; only the set suffix and tween times differ.
		if (GameManager.Instance.slice == 0) {
			GameObject.Find ("slice1").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.25f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("slice2").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.55f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("slice3").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.25f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.55f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("slice4").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.25f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("applecort").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("slice5").GetComponent<SpriteRenderer> ().enabled = true;
		}
		else if (GameManager.Instance.slice == 1) {
			GameObject.Find ("slice1 (1)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.25f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("slice2 (1)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.55f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("slice3 (1)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.25f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.55f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("slice4 (1)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.25f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("applecort").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("slice5 (1)").GetComponent<SpriteRenderer> ().enabled = true;
		}
		else if(GameManager.Instance.slice == 2){
			GameObject.Find ("slice1 (2)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.25f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("slice2 (2)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.55f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("slice3 (2)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.25f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.55f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("slice4 (2)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find ("knife"), iTween.Hash ("position", new Vector3 (-2.48f, -2.25f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("applecort").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("slice5 (2)").GetComponent<SpriteRenderer> ().enabled = true;
			Debug.Log (count);
		}
		// Moves the knife aside to x 0.45 before the slices are moved.
		iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("position",new Vector3(0.45f,-2.25f,0),"time",0.4f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (1f);
		// moveslice starts a separate coroutine, so this one keeps running; the following
		// one-second wait leaves room for move_slice's 0.4-second delay and 0.4-second tween.
		moveslice ();
		yield return new WaitForSeconds (1f);
		GameManager.Instance.apple = 5;
		GameObject.Find ("knife").GetComponent<BoxCollider2D> ().enabled = true;
		// Counts finished apples; values 1 and 2 give Drag to the next apple, and at 3 the block
		// below is skipped.
		GameManager.Instance.count += 1;

		if (GameManager.Instance.count < 3) {
			if (GameManager.Instance.count == 1) {
				// Drag is handed over in the same order movecutter uses to hide apples: "Apple"
				// after the first, "Apple (2)" after the second.
				GameObject.Find ("Apple").AddComponent<Drag> ();
			}
			if (GameManager.Instance.count == 2) {
				GameObject.Find ("Apple (2)").AddComponent<Drag> ();
			}
			Debug.Log (GameManager.Instance.count);
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("handapple").GetComponent<SpriteRenderer> ().enabled = true;
			// Returning apple to 0 after the handapple hint appears marks the start of the next
			// apple.
			GameManager.Instance.apple = 0;
		}
	}

	/// <summary>
	/// Public entry point that only starts move_slice as a coroutine on this instance.
	/// </summary>
	public void moveslice() {
		StartCoroutine (move_slice());
	}

	/// <summary>
	/// After 0.4 seconds, slides the first slice of the set chosen by slice to x 2.966, each set to
	/// its own y.
	/// </summary>
	IEnumerator move_slice()
	{
		yield return new WaitForSeconds(0.4f);
		if (GameManager.Instance.slice == 0) {
			iTween.MoveTo(GameObject.Find("slice1"),iTween.Hash("position",new Vector3(2.966f,-2.11f,0),"time",0.4f,"easetype",iTween.EaseType.linear,"islocal",true));
		}
		else if (GameManager.Instance.slice == 1) {
			iTween.MoveTo(GameObject.Find("slice1 (1)"),iTween.Hash("position",new Vector3(2.966f,-2.58f,0),"time",0.4f,"easetype",iTween.EaseType.linear,"islocal",true));
		}
		else if (GameManager.Instance.slice == 2) {
			iTween.MoveTo(GameObject.Find("slice1 (2)"),iTween.Hash("position",new Vector3(2.966f,-1.81f,0),"time",0.4f,"easetype",iTween.EaseType.linear,"islocal",true));
			// Only for the "(2)" set, the Next-Btn sprite appears two seconds after its slice
			// starts moving.
			yield return new WaitForSeconds (2f);
			GameObject.Find ("Next-Btn").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}
}
