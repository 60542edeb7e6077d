/*
 * Stages a mixing step as a fixed chain of tweens and coroutines. On start it slides the bowl,
 * plates and ingredients into place. Each ingredient that then enters this object's trigger is
 * tweened to a pour pose, and a coroutine plays particles, reveals a sprite, sends the ingredient
 * back and enables the next ingredient's collider and Animation. The order is F1, M1, Soda1, E1,
 * su1, then but, which sends the set off screen and brings in bb; bb's coroutine swaps in
 * finalSprite and then shows Next-Btn. Objects are looked up by name with GameObject.Find on every
 * use, and every iTween call uses local coordinates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class creamymix : MonoBehaviour
{



	void Start()
	{
		// GameManager.Instance.obj is reset to -1 before the intro coroutine starts tweening the
		// props in.
		GameManager.Instance.obj = -1;
		StartCoroutine(moveobjinit());

	}

	// Update is called once per frame
	void Update()
	{
	}

	/// <summary>
	/// Dispatches on the entering object's name. Each branch first disables that object's
	/// BoxCollider2D so it cannot fire the trigger again while it is tweened. It also disables the
	/// object's Animation component before iTween moves it.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{

		if (other.gameObject.transform.name == "F1")
		{
			GameObject.Find("F1").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("F1").GetComponent<Animation>().enabled = false;

			// Tweens F1 over 1 s to its pour pose, tipped -90 degrees about z; moveflour's first
			// 0.5 s wait overlaps this tween.
			iTween.MoveTo(GameObject.Find("F1"), iTween.Hash("position", new Vector3(-0.78f, 0.16f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.RotateTo(GameObject.Find("F1"), iTween.Hash("rotation", new Vector3(0, 0, -90f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			StartCoroutine(moveflour());
		}
		if (other.gameObject.transform.name == "M1")
		{
			GameObject.Find("M1").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("M1").GetComponent<Animation>().enabled = false;

			iTween.MoveTo(GameObject.Find("M1"), iTween.Hash("position", new Vector3(-1.03f, 0.06f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.RotateTo(GameObject.Find("M1"), iTween.Hash("rotation", new Vector3(0, 0, -90f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			StartCoroutine(movemilk());
		}
		if (other.gameObject.transform.name == "Soda1")
		{
			GameObject.Find("Soda1").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("Soda1").GetComponent<Animation>().enabled = false;

			iTween.MoveTo(GameObject.Find("Soda1"), iTween.Hash("position", new Vector3(-1.15f, -0.24f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.RotateTo(GameObject.Find("Soda1"), iTween.Hash("rotation", new Vector3(0, 0, -90), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			StartCoroutine(movesoda());
		}
		if (other.gameObject.transform.name == "su1")
		{
			GameObject.Find("su1").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("su1").GetComponent<Animation>().enabled = false;

			iTween.MoveTo(GameObject.Find("su1"), iTween.Hash("position", new Vector3(1.09f, -0.04f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			// su1 tips +90 degrees rather than -90 like F1, M1 and Soda1, so it pours from the
			// other side.
			iTween.RotateTo(GameObject.Find("su1"), iTween.Hash("rotation", new Vector3(0, 0, 90f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			StartCoroutine(openSugar());
		}

		if (other.gameObject.transform.name == "but")
		{
			GameObject.Find("but").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("but").GetComponent<Animation>().enabled = false;

			// but only moves and does not rotate; moveobjaftercollision waits 1 s, the length of
			// this tween, before parenting it to Bowl.
			iTween.MoveTo(GameObject.Find("but"), iTween.Hash("position", new Vector3(0.23f, -0.78f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			StartCoroutine(moveobjaftercollision());
		}

		if (other.gameObject.transform.name == "E1")
		{
			GameObject.Find("E1").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("E1").GetComponent<Animation>().enabled = false;

			// E1 moves over 1.5 s, but brokenegg hides its sprite at once and shows Broken-Egg, so
			// this tween runs on a hidden sprite.
			iTween.MoveTo(GameObject.Find("E1"), iTween.Hash("position", new Vector3(-0.94f, 2.26f, 0), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

			StartCoroutine(brokenegg());
		}

		if (other.gameObject.transform.name == "bb")
		{
			GameObject.Find("bb").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("bb").GetComponent<Animation>().enabled = false;

			iTween.MoveTo(GameObject.Find("bb"), iTween.Hash("position", new Vector3(0.359f, 0.702f, -0.322f), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			// bb travels and tilts to 35 degrees over 1.5 s, while finalsprite starts shaking it
			// after 1 s.
			iTween.RotateTo(GameObject.Find("bb"), iTween.Hash("rotation", new Vector3(0, 0, 35f), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			StartCoroutine(finalsprite());
		}
	}

	/// <summary>
	/// Shakes bb about z on a loop for 5.5 s, stops its iTweens, then hides bb and shows
	/// finalSprite in its place. Next-Btn appears through nextbutton 2 s later, 8.5 s after bb
	/// entered (1 + 5.5 + 2).
	/// </summary>
	IEnumerator finalsprite()
	{
		yield return new WaitForSeconds(1f);
		iTween.ShakeRotation(GameObject.Find("bb"), iTween.Hash("z", 10f, "time", 1f, "looptype", iTween.LoopType.loop, "islocal", true));
		yield return new WaitForSeconds(5.5f);
		// iTween.Stop ends the looping shake, which would otherwise keep running on the hidden bb.
		iTween.Stop(GameObject.Find("bb"));

		GameObject.Find("finalSprite").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("bb").GetComponent<SpriteRenderer>().enabled = false;

		StartCoroutine(nextbutton());

	}

	/// <summary>
	/// Pours su1: part_thrd plays for 1.5 s and su1sprite is revealed. After 1 s, su1 rights itself
	/// and returns to (2.91, -0.66), the slot moveobjinit gave it. After 4.5 s in all (0.5 + 1.5 +
	/// 1 + 1.5), it arms but.
	/// </summary>
	IEnumerator openSugar()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();

		yield return new WaitForSeconds(1.5f);
		GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Stop();

		GameObject.Find("su1sprite").GetComponent<SpriteRenderer>().enabled = true;

		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("su1"), iTween.Hash("rotation", new Vector3(0, 0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("su1"), iTween.Hash("position", new Vector3(2.91f, -0.66f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds(1.5f);

		GameObject.Find("su1").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("but").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("but").GetComponent<Animation>().enabled = true;

	}

	/// <summary>
	/// Shows Next-Btn and enables its tk2dButton 2 s after being started.
	/// </summary>
	IEnumerator nextbutton()
	{
		yield return new WaitForSeconds(2);
		GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Follows openSugar's pattern with part_thrd (2) and su1sprite (1), but the pour lasts 2.5 s.
	/// Soda1 returns to its intro slot (-2.28, -1.94), and E1 is armed 5.5 s after Soda1 entered
	/// (0.5 + 2.5 + 1 + 1.5).
	/// </summary>
	IEnumerator movesoda()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Play();

		yield return new WaitForSeconds(2.5f);
		GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Stop();

		GameObject.Find("su1sprite (1)").GetComponent<SpriteRenderer>().enabled = true;

		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("Soda1"), iTween.Hash("rotation", new Vector3(0, 0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("Soda1"), iTween.Hash("position", new Vector3(-2.28f, -1.94f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds(1.5f);

		GameObject.Find("Soda1").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("E1").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("E1").GetComponent<Animation>().enabled = true;
	}

	/// <summary>
	/// Pours F1 with part_thrd (1), reveals su1sprite (2) and returns F1 to its intro slot (-0.869,
	/// 0.786). After 5.5 s it arms M1; F1's collider is not re-enabled here.
	/// </summary>
	IEnumerator moveflour()
	{

		yield return new WaitForSeconds(0.5f);
		GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();

		yield return new WaitForSeconds(2.5f);
		GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Stop();

		GameObject.Find("su1sprite (2)").GetComponent<SpriteRenderer>().enabled = true;

		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("F1"), iTween.Hash("rotation", new Vector3(0, 0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("F1"), iTween.Hash("position", new Vector3(-0.869f, 0.786f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds(1.5f);
		GameObject.Find("M1").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("M1").GetComponent<Animation>().enabled = true;
	}


	/// <summary>
	/// Unlike the other pours, it reveals no sprite. After M1 returns to (-2.58, -0.18), it
	/// disables M1's collider and arms Soda1.
	/// </summary>
	IEnumerator movemilk()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("part_thrd (3)").GetComponent<ParticleSystem>().Play();

		yield return new WaitForSeconds(2.5f);
		GameObject.Find("part_thrd (3)").GetComponent<ParticleSystem>().Stop();

		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("M1"), iTween.Hash("rotation", new Vector3(0, 0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("M1"), iTween.Hash("position", new Vector3(-2.58f, -0.18f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds(1.5f);
		GameObject.Find("M1").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("Soda1").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("Soda1").GetComponent<Animation>().enabled = true;
	}
	/// <summary>
	/// Swaps E1 for Broken-Egg at once. After 1 s the loop body runs once: it sets Image's
	/// fillAmount to 0.01 and yields for at least a frame. It then resets fillAmount to 0, shows
	/// E1sprite, hides Broken-Egg and arms su1.
	/// </summary>
	IEnumerator brokenegg()
	{

		GameObject.Find("Broken-Egg").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("E1").GetComponent<SpriteRenderer>().enabled = false;

		yield return new WaitForSeconds(1f);

		var fill_amount = 0.01f;
		for (int i = 0; i < 1; i++)
		{
			GameObject.Find("Image").GetComponent<Image>().fillAmount = fill_amount;
			fill_amount += 0.01f;
			yield return new WaitForSeconds(0.0000000000000000000000002f);
		}
		GameObject.Find("Image").GetComponent<Image>().fillAmount = 0f;
		GameObject.Find("E1sprite").GetComponent<SpriteRenderer>().enabled = true;

		GameObject.Find("Broken-Egg").GetComponent<SpriteRenderer>().enabled = false;


		GameObject.Find("su1").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("su1").GetComponent<Animation>().enabled = true;

	}

	/// <summary>
	/// Issues each MoveTo 0.5 s after the previous one, each lasting 1 s, so the props arrive in a
	/// staggered cascade. The slots set here are the ones the pour coroutines send ingredients back
	/// to.
	/// </summary>
	IEnumerator moveobjinit()
	{
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position", new Vector3(0.0986f, -0.7894f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("M1"), iTween.Hash("position", new Vector3(-2.58f, -0.18f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("F1"), iTween.Hash("position", new Vector3(-0.869f, 0.786f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Plate"), iTween.Hash("position", new Vector3(1.7f, 0.55f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Plate (1)"), iTween.Hash("position", new Vector3(1.48f, -2.17f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("su1"), iTween.Hash("position", new Vector3(2.91f, -0.66f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Soda1"), iTween.Hash("position", new Vector3(-2.28f, -1.94f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		// Detaches but from its parent. Its later local-space MoveTo to (0.23, -0.78) is therefore
		// measured in world space until moveobjaftercollision parents it to Bowl.
		GameObject.Find("but").transform.parent = null;
	}
	/// <summary>
	/// Once but has landed, it is parented to Bowl so it leaves and returns with the bowl. After
	/// 3.5 s more, the props slide to x = -7 or 7 at 0.5 s steps, each keeping its y. The bowl then
	/// comes back, and bb slides in with its collider and Animation enabled.
	/// </summary>
	IEnumerator moveobjaftercollision()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("but").transform.parent = GameObject.Find("Bowl").transform;
	
		yield return new WaitForSeconds(3.5f);
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position", new Vector3(-7f, -0.7894f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("M1"), iTween.Hash("position", new Vector3(-7f, -0.18f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("F1"), iTween.Hash("position", new Vector3(-7f, 0.786f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Plate"), iTween.Hash("position", new Vector3(7f, 0.55f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Plate (1)"), iTween.Hash("position", new Vector3(7f, -2.17f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("su1"), iTween.Hash("position", new Vector3(7f, -0.66f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Soda1"), iTween.Hash("position", new Vector3(-7f, -1.94f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

		// Issued in the same frame as Soda1's exit. The bowl's exit, started at 4.5 s and lasting
		// 1 s, ended 2 s before this return at 7.5 s.
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position", new Vector3(0.0986f, -0.7894f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("bb"), iTween.Hash("position", new Vector3(3.12f, -0.44f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

		GameObject.Find("bb").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("bb").GetComponent<Animation>().enabled = true;

	}
}
