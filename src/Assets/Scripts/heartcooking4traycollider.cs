/*
 * Runs a four-step spoon-and-tray animation from 2D trigger contacts and keeps its progress in the
 * shared GameManager.Instance.counter. Each spoon entry raises the counter by one and moves the
 * spoon to a spot for that step. It then starts playParticle, which plays one particle system,
 * reveals one more tray sprite, moves the spoon through two points and re-enables the colliders
 * for the next entry. The fourth step also sends the bowl, with the spoon parented to it, and the
 * tray away, then starts nextbutton. A tray contact starts traymovement, which dips the tray and
 * raises it again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class heartcooking4traycollider : MonoBehaviour {

	/// <summary>
	/// obj is set to 18 before any name check, so a contact matching neither name still changes it.
	/// Names must match exactly, so an object named "Spoon (1)" is ignored.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
           GameManager.Instance.obj = 18;
		// The spoon's collider is turned off here until playParticle turns it back on, so each
		// pour counts once. GameObject.Find only returns active objects, so Spoon and handtray
		// must be active, or GetComponent is called on null and throws.
		if (other.gameObject.transform.name == "Spoon") {
			GameManager.Instance.counter++;
			GameObject.Find ("handtray").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("Spoon").GetComponent<BoxCollider2D> ().enabled = false;

            // Each counter value has its own spoon target, reached by a half-second linear move in
            // local space. A fifth or later entry matches no branch, so the spoon stays put with
            // its collider off.
            if (GameManager.Instance.counter == 1) {
				iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(-2.02f,-0.66f,.85f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
				StartCoroutine (playParticle ());
			}
			if (GameManager.Instance.counter == 2) {
				iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(-2.48f,-1.16f,.33f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
				StartCoroutine (playParticle ());
			}
			if (GameManager.Instance.counter == 3) {
				iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(-2.09f,-1.38f,.3f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
				StartCoroutine (playParticle ());
			}
			if (GameManager.Instance.counter == 4) {
				iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(-1.19f,-1.26f,0),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
				StartCoroutine (playParticle ());
			}
		}
		if(other.gameObject.transform.name == "tray"){
			StartCoroutine (traymovement ());
		}
	}
	/// <summary>
	/// Shows Next-Btn three seconds after it starts. It is started only at the end of the fourth
	/// step, so the button appears about nine seconds after the fourth spoon contact.
	/// </summary>
	IEnumerator nextbutton()
	{        
        yield return new WaitForSeconds(3);
		GameObject.Find ("Next-Btn").GetComponent<SpriteRenderer> ().enabled = true;
	}
	/// <summary>
	/// Moves the tray down to y -2.55, holds two seconds in all, then raises it to y -1.36. The
	/// last one-second wait only ends the coroutine.
	/// </summary>
	IEnumerator traymovement(){
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash("position",new Vector3(-1.94f,-2.55f,0),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
        yield return new WaitForSeconds(1);
        yield return new WaitForSeconds(1);
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash("position",new Vector3(-1.94f,-1.36f,0),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
        yield return new WaitForSeconds(1);
	
	}

	/// <summary>
	/// Each if reads counter when it is reached, not once at start, so a later check sees any
	/// change made while an earlier block waits. Steps 1 to 3 run like this: the particle plays at
	/// 1 s and stops at 2 s. The bowl sprite then hides and the step's tray sprite shows. The spoon
	/// makes two half-second moves, and its collider is back on at 3 s.
	/// </summary>
	IEnumerator playParticle(){
		if (GameManager.Instance.counter == 1) {
            yield return new WaitForSeconds(1);
			// Counter 1 uses part_thrd (1) and traysprite, 2 uses part_thrd (2) and traysprite
			// (1), 3 uses part_thrd (3) and traysprite (2), and 4 uses part_thrd and traysprite
			// (3). The revealed tray sprites stay enabled, so they build up.
			GameObject.Find ("part_thrd (1)").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1);
			GameObject.Find ("part_thrd (1)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("traysprite").GetComponent<SpriteRenderer> ().enabled = true;
			// tray collider stays disabled from here to the end of the block, which covers the
			// spoon's trip.
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D> ().enabled = false;
            yield return new WaitForSeconds(.5f);
            iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(-.63f,-.8f,.146f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
            yield return new WaitForSeconds(.5f);
            iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(.86f,-1.26f,.146f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
			// The spoon can count the next entry from here, half a second before handbowl(1),
			// Bowl-Sprite (1) and tray collider are restored; steps 2 to 4 wait one second
			// instead.
			GameObject.Find ("Spoon").GetComponent<BoxCollider2D> ().enabled = true;
            yield return new WaitForSeconds(.5f);
            GameObject.Find ("handbowl(1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D> ().enabled = true;

		}
		if (GameManager.Instance.counter == 2) {
            yield return new WaitForSeconds(1);
			GameObject.Find ("part_thrd (2)").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1);
			GameObject.Find ("part_thrd (2)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("traysprite (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D> ().enabled = false;
            yield return new WaitForSeconds(.5f);
            iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(-.63f,-.8f,.146f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
            yield return new WaitForSeconds(.5f);
            iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(.86f,-1.26f,.146f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
			GameObject.Find ("Spoon").GetComponent<BoxCollider2D> ().enabled = true;
            yield return new WaitForSeconds(1);
            GameObject.Find ("handbowl(1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D> ().enabled = true;
		}
		if (GameManager.Instance.counter == 3) {
            yield return new WaitForSeconds(1);
			GameObject.Find ("part_thrd (3)").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1);
			GameObject.Find ("part_thrd (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("traysprite (2)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D> ().enabled = false;
            yield return new WaitForSeconds(.5f); 
            iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(-.63f,-.8f,.146f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
            yield return new WaitForSeconds(.5f);
            iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(.86f,-1.26f,.146f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
			GameObject.Find ("Spoon").GetComponent<BoxCollider2D> ().enabled = true;
            yield return new WaitForSeconds(1);
            GameObject.Find ("handbowl(1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D> ().enabled = true;
		}
		if (GameManager.Instance.counter == 4) {
            yield return new WaitForSeconds(1);
			GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1);
			GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("traysprite (3)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D> ().enabled = false;
            yield return new WaitForSeconds(.5f);
            iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(-.63f,-.8f,.146f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
            yield return new WaitForSeconds(.5f);
            iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash("position",new Vector3(.86f,-1.26f,.146f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
			GameObject.Find ("Spoon").GetComponent<BoxCollider2D> ().enabled = true;
            yield return new WaitForSeconds(1);
            GameObject.Find ("Bowl-Sprite (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tray collider").GetComponent<BoxCollider2D> ().enabled = true;
            yield return new WaitForSeconds(1);
            // As a child of Bowl, the spoon travels with it to x 10. The move uses local position,
            // so the target is relative to Bowl's own parent.
            GameObject.Find ("Spoon").transform.parent = GameObject.Find ("Bowl").transform;

			iTween.MoveTo (GameObject.Find ("Bowl"), iTween.Hash("position",new Vector3(10,-.53f,.146f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));

            yield return new WaitForSeconds(1);
            iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash("position",new Vector3(6.46f,-.53f,.146f),"time",.5f,"easetype",iTween.EaseType.linear,"islocal",true ));
			StartCoroutine (nextbutton ());
		}
	}
	/// <summary>
	/// Loads heartcooking5 by name in single mode, replacing the current scene. The scene must be
	/// in the build settings.
	/// </summary>
	public void loadscene(){
		SceneManager.LoadScene ("heartcooking5");
	}
}
