/*
 * Runs a seven-pass spooning step. Each time spoon enters this object's trigger, counter rises and
 * the spoon is tweened to one of seven fixed spots. playSprite then reveals the sprite S0 to S6
 * that matches the pass and carries the spoon back out. After the seventh pass, the spoon is
 * parented to Bowl, the bowl slides off and Next-Btn is shown. The spoon's collider and Arrow (1)
 * are turned off on entry and turned back on by playSprite, which gates the next pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fresh_cooking2 : MonoBehaviour
{
	/// <summary>
	/// Counts spoon entries. Values 1 to 7 select the drop spot and the revealed sprite. A count
	/// above 7 matches no branch, so no coroutine starts and the spoon's collider stays off.
	/// </summary>
	public int counter;
	void Start()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.MIDDLEBOTTOM);
		GameManager.Instance.obj = -1;
	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.transform.name == "spoon")
		{
			counter++;
			GameObject.Find("Arrow (1)").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("spoon").GetComponent<BoxCollider2D>().enabled = false;

			if (counter == 1)
			{
				// Each count maps to one spot, reached in 0.3 s, and every branch then starts
				// playSprite.
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position", new Vector3(-1.95f, 1.5f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());
			}
			if (counter == 2)
			{
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position", new Vector3(-0.98f, 2.02f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());


			}
			if (counter == 3)
			{
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position", new Vector3(-1.93f, -0.11f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());

			}
			if (counter == 4)
			{
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position", new Vector3(-0.95f, -0.55f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());


			}
			if (counter == 5)
			{
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position", new Vector3(-0.77f, 0.76f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());

			}
			if (counter == 6)
			{
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position", new Vector3(0.21f, 1.19f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());


			}
			if (counter == 7)
			{
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position", new Vector3(-0.05f, 0.09f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
				StartCoroutine(playSprite());

			}

		}

	}

	/// <summary>
	/// Waits 1 s, then reads counter to reveal S(counter - 1). The spoon's collider stays off until
	/// later in this coroutine, so counter still holds this pass's value. Example: the third entry
	/// sets counter to 3, sends the spoon to (-1.93, -0.11) and reveals S2.
	/// </summary>
	IEnumerator playSprite()
	{
		yield return new WaitForSeconds(1);
		if (counter == 1)
		{
			GameObject.Find("S0").GetComponent<SpriteRenderer>().enabled = true;
		}

		else if (counter == 2)
		{
			GameObject.Find("S1").GetComponent<SpriteRenderer>().enabled = true;

		}
		else if (counter == 3)
		{
			GameObject.Find("S2").GetComponent<SpriteRenderer>().enabled = true;

		}
		else if (counter == 4)
		{
			GameObject.Find("S3").GetComponent<SpriteRenderer>().enabled = true;
			// On the fourth pass, Bake-Sprite also moves in 0.1 s to (-0.02, -0.1).
			iTween.MoveTo(GameObject.Find("Bake-Sprite"), iTween.Hash("position", new Vector3(-0.02f, -0.1f, 0f), "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));

		}
		else if (counter == 5)
		{
			GameObject.Find("S4").GetComponent<SpriteRenderer>().enabled = true;

		}
		else if (counter == 6)
		{
			GameObject.Find("S5").GetComponent<SpriteRenderer>().enabled = true;

		}
		else if (counter == 7)
		{
			GameObject.Find("S6").GetComponent<SpriteRenderer>().enabled = true;

		}
		yield return new WaitForSeconds(1f);
		// Bake-Sprite (1) is hidden while the spoon leaves in two 0.3 s hops, then shown again 1 s
		// later.
		GameObject.Find("Bake-Sprite (1)").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position", new Vector3(1.27f, 1.29f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position", new Vector3(3.87f, 0.64f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		// The collider is re-enabled as the spoon heads to its rest spot (3.87, 0.64), 0.5 s
		// before the arrow returns and the last-pass check runs.
		GameObject.Find("spoon").GetComponent<BoxCollider2D>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Bake-Sprite (1)").GetComponent<SpriteRenderer>().enabled = true;
		if (counter != 7)
		{
			GameObject.Find("Arrow (1)").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (counter == 7)
		{
			// Parenting first makes the spoon ride along with the bowl's 0.5 s slide to (7.12,
			// 1.03).
			GameObject.Find("spoon").transform.parent = GameObject.Find("Bowl").transform;
			iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("position", new Vector3(7.12f, 1.03f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

			StartCoroutine(nextbutton());
		}

	}

	IEnumerator nextbutton()
	{
		// 1.35 s is longer than the 0.5 s slide, so Next-Btn appears after the bowl has left.
		yield return new WaitForSeconds(1.35f);
		GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("Next-Btn").GetComponent<tk2dButton>().enabled = true;
	}

	public void loadscene()
	{
		// Loads freshcooking_3 by name; the scene must be listed in the build settings for
		// LoadScene to find it.
		UnityEngine.SceneManagement.SceneManager.LoadScene("freshcooking_3");
	}


}
