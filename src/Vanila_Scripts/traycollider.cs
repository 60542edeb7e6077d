/*
 * Scripts a spoon-and-tray sequence from trigger contacts on this object. A contact from Spoon
 * raises GameManager.Instance.counter and, for counts 1 to 4, swings the spoon to a spot for that
 * count and starts playParticle. playParticle plays one particle effect, reveals one tray sprite
 * and brings the spoon back; the fourth pass also fills in every tray sprite and slides bowl and
 * tray away. A contact from tray starts traymovement, and one from GameObject sends trayfill off
 * and shows Next-Btn after a delay.
 */
using UnityEngine;
using System.Collections;

public class traycollider : MonoBehaviour {

	 void OnTriggerEnter2D (Collider2D other)
	{
		// Set on every contact, whatever the other object is.
		GameManager.Instance.obj=18;
		if (other.gameObject.transform.name == "Spoon") {
			GameManager.Instance.counter ++;
			GameObject.Find ("handtray").GetComponent<SpriteRenderer> ().enabled = false;
			// The spoon stays untouchable until playParticle turns its collider back on. A count
			// above 4 matches no branch below, so its collider then stays off.
			GameObject.Find ("Spoon").GetComponent<BoxCollider2D>().enabled=false;
			if (GameManager.Instance.counter == 1)
			{
				// Each count sends the spoon to its own local target in 0.3 seconds; playParticle
				// later brings it back by the same two moves every time.
				iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(-2.164f,-0.94f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

				StartCoroutine (playParticle ());
			}

			if (GameManager.Instance.counter == 2)
			{
				iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(-1.084f,-1.4f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

				StartCoroutine (playParticle ());
			}
			if (GameManager.Instance.counter == 3)
			{
				iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(-1.734f,-1.83f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine (playParticle ());
			}
			if (GameManager.Instance.counter == 4)
			{
				iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(-0.66f,-1.48f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine (playParticle ());
			}
		}
		if (other.gameObject.transform.name == "tray") {
			StartCoroutine (traymovement ());
		}
		if (other.gameObject.transform.name == "GameObject") {
			
			iTween.MoveTo(GameObject.Find("trayfill"), iTween.Hash("position", new Vector3(2.97f,-1.96f,0.146f), "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));

			// Turning off trayfill's collider keeps this handler from firing again for it.
			GameObject.Find ("trayfill").GetComponent<BoxCollider2D> ().enabled = false;
			StartCoroutine(nextbutton());

		}

	}
	IEnumerator nextbutton()
	{
		yield return new WaitForSeconds(3f);
		// Only the sprite is shown here; the button component is left as it is.
		GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled=true;
	}

	 IEnumerator traymovement()
	{
		// Dips the tray to y -2.55 over 0.5 seconds, then after two seconds raises it to (-1.94,
		// -1.36, 0), the same coordinates Scene7 tests before swapping in trayfill.
		iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("position", new Vector3(-1.94f,-2.55f,0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (1f);

		yield return new WaitForSeconds (1f);

		iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("position", new Vector3(-1.94f,-1.36f,0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (1f);
	}
	IEnumerator playParticle()
	{
		// Each count branch follows one pattern: wait, run one particle effect, hide the bowl
		// sprite and show one tray sprite with "tray collider" off, move the spoon back, then
		// re-enable the spoon, bowl sprite and tray collider. Count 1 spends 4.7 seconds in waits
		// (1.5 + 1.5 + 1 + 0.2 + 0.5).
		if (GameManager.Instance.counter == 1)
		{
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("part_thrd (1)").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("part_thrd (1)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("traysprite (1)").GetComponent<SpriteRenderer> ().enabled = true;
			// With "tray collider" disabled, it takes part in no trigger contacts while the spoon
			// travels back.
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D>().enabled = false;
			yield return new WaitForSeconds (1f);

			iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(-0.63f,-0.8f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(0.86f,-1.26f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

			// Re-enabled before the final wait, so the spoon can trigger again half a second
			// before the bowl sprite returns.
			GameObject.Find ("Spoon").GetComponent<BoxCollider2D>().enabled=true;
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("handbowl(1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D>().enabled = true;
		}

		// Counts 2 and 3 differ from count 1 only in timings, the effect played and the tray
		// sprite shown; each spends 4.3 seconds in waits.
		if (GameManager.Instance.counter == 2)
		{
			yield return new WaitForSeconds (1f);
			GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1f);
			GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("traysprite (7)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D>().enabled = false;
			yield return new WaitForSeconds (1f);

			iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(-0.63f,-0.8f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(0.86f,-1.26f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

			GameObject.Find ("Spoon").GetComponent<BoxCollider2D>().enabled=true;
			yield return new WaitForSeconds (1f);
			GameObject.Find ("handbowl(1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D>().enabled = true;
		}
		if (GameManager.Instance.counter == 3)
		{
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("part_thrd (2)").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("part_thrd (2)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("traysprite (9)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D>().enabled = false;
			yield return new WaitForSeconds (1f);

			iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(-0.63f,-0.8f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(0.86f,-1.26f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

			GameObject.Find ("Spoon").GetComponent<BoxCollider2D>().enabled=true;
			yield return new WaitForSeconds (1f);
			GameObject.Find ("handbowl(1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D>().enabled = true;
		}

		if (GameManager.Instance.counter == 4)
		{
			yield return new WaitForSeconds (1f);
			GameObject.Find ("part_thrd (3)").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1f);
			GameObject.Find ("part_thrd (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("traysprite (11)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D>().enabled = false;
			yield return new WaitForSeconds (1f);

			// Count 4 completes the tray by lighting sprites in batches of five, four and three,
			// with gaps of 1 and 1.5 seconds. traysprite (1), (7) and (9) were already on from
			// earlier counts, and (11) from this pass.
			GameObject.Find ("traysprite (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("traysprite (2)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("traysprite (3)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("traysprite (4)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("traysprite").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1f);

			GameObject.Find ("traysprite (5)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("traysprite (6)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("traysprite (7)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("traysprite (8)").GetComponent<SpriteRenderer> ().enabled = true;

			yield return new WaitForSeconds (1.5f);

			GameObject.Find ("traysprite (9)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("traysprite (10)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("traysprite (11)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1f);

			iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(-0.63f,-0.8f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("position", new Vector3(0.86f,-1.26f,0.146f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));

			GameObject.Find ("Spoon").GetComponent<BoxCollider2D> ().enabled = true;
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("tray collider").GetComponent<BoxCollider2D>().enabled = true;
			yield return new WaitForSeconds (2f);

			// Parenting the spoon to Bowl makes it ride along when Bowl slides off to x -5.98.
			GameObject.Find ("Spoon").transform.parent = GameObject.Find ("Bowl").transform;
			iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position", new Vector3(-5.98f,-0.53f,0.146f), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));

			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("position", new Vector3(6.46f,-0.53f,0.146f), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("Owen"), iTween.Hash("position", new Vector3(-1.67f,-1.09f,0.26f), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (3.5f);
			// The count-4 pass spends 15.8 seconds in waits in all. The tray's last move to (2.97,
			// -1.96) matches the spot trayfill is sent to on a GameObject contact.
			iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("position", new Vector3(2.97f,-1.96f,0.146f), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
		} 
	}
}
