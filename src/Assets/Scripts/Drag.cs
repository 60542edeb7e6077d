/*
 * Lets a 2D object be dragged with the mouse and drives a chain of on-screen hints around it. A
 * press plays sounds, swaps which hint sprites are visible based on the pressed object's name or
 * tag, and writes step codes into the shared GameManager.Instance fields apple, obj, hand, piping
 * and oven. A drag moves the object with the pointer. A release reads those codes to swap hints
 * back or unlock the next item, then snaps the object to the position saved at press. Each phase
 * raises its own event after its work. Every scene object is looked up by exact name through
 * GameObject.Find, which returns null when no match exists, and calling GetComponent on that null
 * throws.
 */
using UnityEngine;
/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so this
/// attribute adds a BoxCollider2D automatically. Several branches below also turn other objects'
/// BoxCollider2D on and off to control which item can be pressed next.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour
{
	/// <summary>
	/// Raised at the very end of OnMouseDown, after the hint swaps, the saved position and the
	/// offset are all set. Each event is null-checked before it is raised, so having no subscribers
	/// is fine.
	/// </summary>
	public event System.Action ActionDownEvent;
	/// <summary>
	/// Raised once per OnMouseDrag call, after the object has moved. This is the last point at
	/// which listeners can read where the pointer left the object, because release moves it back.
	/// </summary>
	public event System.Action ActionMoveEvent;
	/// <summary>
	/// Raised at the end of OnMouseUp, after the object has been put back at its saved position.
	/// </summary>
	public event System.Action ActionUpEvent;

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint when the pointer is turned
	/// into a world point. Press and drag use the same value, so the offset stays consistent
	/// between them.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Grab offset between the object and the pointer, so the object does not jump to centre on the
	/// cursor. Example: object at (2, 1), pointer world point at (1.5, 1) gives an offset of (0.5,
	/// 0). Dragging the pointer to (3, 2) then puts the object at (3.5, 2).
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// The name checks below are separate ifs, not else-ifs, so a single press can run more than
	/// one block. For example, while apple is 0, every pressed object plays the "Awesome (1)" clip,
	/// and the named block for that object runs as well.
	/// </summary>
	void OnMouseDown()
	{
		// Plays on every press, before any step check.
		GameObject.Find("pick sound (1)").GetComponent<AudioSource>().Play();

		// The sound plays for any object while apple is 0, but the hand hints swap only for
		// objects tagged apple1, apple2 or apple3.
		if (GameManager.Instance.apple == 0)
		{
			GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
			if (transform.tag == "apple1" || transform.tag == "apple2" || transform.tag == "apple3")
			{
				GameObject.Find("handapple").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("handboard").GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		// Pressing the Cutter swaps its hint for the board hint and sets no code. The release
		// branch that undoes this depends on apple being 1.
		if (gameObject.transform.name == "Cutter")
		{
			GameObject.Find("Great job (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("handboard").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handcutter").GetComponent<SpriteRenderer>().enabled = false;
		}
		// All three conditions must hold: the object is named knife, the Cutter's collider is
		// already disabled, and apple is exactly 3. Release shows handknife and hides mark only
		// while apple is still 3.
		if (gameObject.transform.name == "knife" && GameObject.Find("Cutter").GetComponent<BoxCollider2D>().enabled == false && GameManager.Instance.apple == 3)
		{
			GameObject.Find("handboard").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handknife").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("mark").GetComponent<SpriteRenderer>().enabled = true;
		}
		// Sugar disables its own sprite and collider so it cannot be pressed again, shows the
		// opened version, and enables brownsugar's collider so the next item becomes pressable.
		// "hsugar " includes a trailing space, and Find matches names exactly.
		if (gameObject.transform.name == "sugar")
		{
			GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("handbrown").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hsugar ").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("sugar").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("sugar").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("opensugar").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("brownsugar").GetComponent<BoxCollider2D>().enabled = true;
		}
		// Setting obj to 1 makes the release hide brownsugar, show openbrownsugar and keep butter
		// pressable. Each ingredient press advances obj by one in this chain: brownsugar 1, butter
		// 2, vanaila 3, eggbox 4, separate egg 5.
		if (gameObject.transform.name == "brownsugar")
		{
			GameObject.Find("Great job (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("handbutter").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handbrown").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("butter").GetComponent<BoxCollider2D>().enabled = true;
			GameManager.Instance.obj = 1;
		}
		// With obj at 2, the release hides butter and enables vanaila's collider, which unlocks
		// the next press.
		if (gameObject.transform.name == "butter")
		{
			GameObject.Find("Great job (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("handvanilla").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handbutter").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.obj = 2;
		}
		// The match uses the exact spelling "vanaila". The release for obj 3 looks up the same
		// name and also enables eggbox's collider.
		if (gameObject.transform.name == "vanaila")
		{
			GameObject.Find("Great job (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("handegg").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handvanilla").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.obj = 3;
		}
		// With obj at 4, the release disables eggbox's collider and shows separate egg with its
		// collider enabled, which makes separate egg the only new target.
		if (gameObject.transform.name == "eggbox")
		{
			GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("handegg").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handvanilla").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.obj = 4;
		}
		// With obj at 5, the release reverses this swap, showing handegg again and hiding
		// handbowl.
		if (gameObject.transform.name == "separate egg")
		{
			GameObject.Find("handegg").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = true;
			GameManager.Instance.obj = 5;
		}
		// The opened-item presses use the codes 7, 10, 11, 13 and 15. Each release branch with
		// that code shows the item's own hint again and hides handbowl.
		if (gameObject.transform.name == "opensugar")
		{
			GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("hsugar ").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = true;
			GameManager.Instance.obj = 7;
		}
		// Unlike opensugar and openbutter, this press plays no extra clip.
		if (gameObject.transform.name == "openbrownsugar")
		{
			GameObject.Find("handbrown").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = true;
			GameManager.Instance.obj = 10;
		}
		if (gameObject.transform.name == "openbutter")
		{
			GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("handbutter").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = true;
			GameManager.Instance.obj = 11;
		}
		if (gameObject.transform.name == "openvanilla")
		{
			GameObject.Find("handvanilla").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = true;
			GameManager.Instance.obj = 13;
		}
		// Blender and salt write the same code, 15, so their releases both restore the handblender
		// hint.
		if (gameObject.transform.name == "blender")
		{
			GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("handblender").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = true;
			GameManager.Instance.obj = 15;
		}
		if (gameObject.transform.name == "salt")
		{
			GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("handblender").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = true;
			GameManager.Instance.obj = 15;
		}
		// Uses the separately named "handbowl(1)" object, not handbowl. Code 17 makes the release
		// show it again and hide handtray.
		if (gameObject.transform.name == "Spoon")
		{
			GameObject.Find("handbowl(1)").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handtray").GetComponent<SpriteRenderer>().enabled = true;
			GameManager.Instance.obj = 17;
		}
		// The stove steps use the separate hand field with even codes: Pot 0, butterbox 2,
		// Brown-Sugaar 4 and Mi 6. Each release branch hides handstove and shows the hint for that
		// item again.
		if (gameObject.transform.name == "Pot")
		{
			GameObject.Find("Awesome (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handpot").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 0;
		}
		if (gameObject.transform.name == "butterbox")
		{
			GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand_butter").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 2;
		}
		if (gameObject.transform.name == "Brown-Sugaar")
		{
			GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handbrownsugar").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 4;
		}
		if (gameObject.transform.name == "Mi")
		{
			GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand_milk").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 6;
		}
		// The piping colours write 1, 3 and 5. For pink and green, the sprite hidden here is the
		// other colour's hint, and the release restores that same sprite.
		if (gameObject.transform.name == "yellow" || gameObject.transform.name == "heart" || gameObject.transform.name == "heart2")
		{
			GameObject.Find("handyellow (1)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handyellow").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.piping = 1;
		}
		if (gameObject.transform.name == "pink" || gameObject.transform.name == "heart (1)" || gameObject.transform.name == "heart2 (1)")
		{
			GameObject.Find("handpink (1)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handgreen").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.piping = 3;
		}
		if (gameObject.transform.name == "green" || gameObject.transform.name == "heart (2)" || gameObject.transform.name == "heart2 (2)")
		{
			GameObject.Find("handgreen (1)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handpink").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.piping = 5;
		}
		// These decoration objects only hide handyellow and write no code. The release shows it
		// again only if piping already holds 1 from an earlier press.
		if (gameObject.transform.name == "Decorate1" || gameObject.transform.name == "Decorate2" || gameObject.transform.name == "Decorate3" || gameObject.transform.name == "Choclate" || gameObject.transform.name == "Strawbery" || gameObject.transform.name == "Orange")
		{
			GameObject.Find("handyellow").GetComponent<SpriteRenderer>().enabled = false;
		}
		// Skipped once oven is 5. Setting oven to 3 starts a two-step change on release: the first
		// block shows hndtray and sets oven to 4, then the next block runs at once and hides both
		// hndoven and hndtray. The net result after one release is that both are hidden.
		if (gameObject.transform.name == "Cup-Cake-Tray" && GameManager.Instance.oven != 5)
		{
			GameObject.Find("hndoven").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.oven = 3;
		}
		if (gameObject.transform.name == "mm")
		{
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hnmilk").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 7;
		}
		// The three bottles share code 30, so the release swaps the hnbwl and hnbottle hints back
		// for any of them.
		if (gameObject.transform.name == "Bottle" || gameObject.transform.name == "Bottle2" || gameObject.transform.name == "Bottle3")
		{
			GameObject.Find("hnbwl").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hnbottle").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 30;
		}
		// Every bag and flower name writes code 35. The names must match exactly: "FLower3(1)" has
		// no space, unlike "FLower (1)".
		if (gameObject.transform.name == "pinkbag" || gameObject.transform.name == "seabag" || gameObject.transform.name == "greenbag" || gameObject.transform.name == "FLower" || gameObject.transform.name == "FLower (1)" || gameObject.transform.name == "FLower2" || gameObject.transform.name == "FLower2 (1)" || gameObject.transform.name == "FLower3" || gameObject.transform.name == "FLower3(1)")
		{
			GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 35;
		}
		// These objects are named with the digits "1", "2" and "3", and are matched as strings.
		if (gameObject.transform.name == "1" || gameObject.transform.name == "2" || gameObject.transform.name == "3")
		{
			GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hndcups").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 37;
		}
		// B1 to B4 all show the shared H0 hint and each hide their own H hint. They use codes 42,
		// 40, 44 and 46 so the release knows which H sprite to show again.
		if (gameObject.transform.name == "B2")
		{
			GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("H2").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 40;
		}
		if (gameObject.transform.name == "B1")
		{
			GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("H1").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 42;
		}
		if (gameObject.transform.name == "B3")
		{
			GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("H3").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 44;
		}
		if (gameObject.transform.name == "B4")
		{
			GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("H4").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 46;
		}
		// Ball, rollingpin and sancha all show hnt1, with codes 50, 52 and 54. The release hides
		// hnt1 and shows hnbwl, hnrolling or hnt2 respectively.
		if (gameObject.transform.name == "Ball" || gameObject.transform.name == "Ball2")
		{
			GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hnbwl").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 50;
		}
		if (gameObject.transform.name == "rollingpin")
		{
			GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hnrolling").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 52;
		}
		if (gameObject.transform.name == "sancha")
		{
			GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.hand = 54;
		}
		// All six Heart2 names write the same code, 56.
		if (gameObject.transform.name == "Heart2" || gameObject.transform.name == "Heart2 (1)" || gameObject.transform.name == "Heart2 (2)" || gameObject.transform.name == "Heart2 (3)" || gameObject.transform.name == "Heart2 (4)" || gameObject.transform.name == "Heart2 (5)")
		{
			GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = true;
			GameManager.Instance.hand = 56;
		}
		// Stored in the single shared GameManager slot, which OnMouseUp reads back. A second press
		// overwrites it, so it only holds the position of the object pressed most recently.
		GameManager.Instance.is_old_position = gameObject.transform.position;
		// Computed after the branch work, with the same depth used in OnMouseDrag. When the camera
		// does not move, the pointer's world z is the same at press and drag, so the object keeps
		// its original z.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (ActionDownEvent != null) ActionDownEvent();
	}
	/// <summary>
	/// Unity calls this every frame while the pointer stays held after a press on this object's
	/// collider.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = currentPosition;
		if (ActionMoveEvent != null) ActionMoveEvent();
	}

	/// <summary>
	/// Reads whichever codes are in GameManager now, not which object was just dropped. Nothing
	/// here resets the codes, so a later release of an unrelated object runs the same branches
	/// again. For example, after butter sets obj to 2, each release re-hides butter until obj
	/// changes.
	/// </summary>
	void OnMouseUp()
	{

		// The apple branches look only at apple's current value. Press reads apple but never
		// writes it, so these branches follow whatever value apple holds.
		if (GameManager.Instance.apple == 0)
		{
			if (transform.tag == "apple1" || transform.tag == "apple2" || transform.tag == "apple3")
			{
				GameObject.Find("handapple").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("handboard").GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		if (GameManager.Instance.apple == 1)
		{
			GameObject.Find("handcutter").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handboard").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (GameManager.Instance.apple == 3)
		{
			GameObject.Find("handknife").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handboard").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("mark").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (GameManager.Instance.apple == 5)
		{
			GameObject.Find("handapple").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handboard").GetComponent<SpriteRenderer>().enabled = true;
		}
		// Runs whenever obj is 0 at release, whatever was dropped. It applies the same
		// sugar-to-opened swap as pressing sugar, unlocking brownsugar.
		if (GameManager.Instance.obj == 0)
		{
			GameObject.Find("sugar").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("sugar").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("opensugar").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("brownsugar").GetComponent<BoxCollider2D>().enabled = true;
		}
		if (GameManager.Instance.obj == 1)
		{
			GameObject.Find("brownsugar").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("brownsugar").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("openbrownsugar").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("butter").GetComponent<BoxCollider2D>().enabled = true;
		}
		if (GameManager.Instance.obj == 2)
		{
			GameObject.Find("butter").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("butter").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("openbutter").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("vanaila").GetComponent<BoxCollider2D>().enabled = true;
		}
		// Code 3 is the step that makes eggbox pressable by enabling its collider.
		if (GameManager.Instance.obj == 3)
		{
			GameObject.Find("vanaila").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("vanaila").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("eggbox").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find("openvanilla").GetComponent<SpriteRenderer>().enabled = true;
		}
		// Hides vanaila again, closes off eggbox, and exposes separate egg with both its sprite
		// and collider enabled.
		if (GameManager.Instance.obj == 4)
		{
			GameObject.Find("vanaila").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("eggbox").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("separate egg").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("separate egg").GetComponent<BoxCollider2D>().enabled = true;
		}
		// The obj codes 5 to 17 only undo the hint swap made by the matching press and do not
		// change colliders.
		if (GameManager.Instance.obj == 5)
		{
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handegg").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.obj == 7)
		{
			GameObject.Find("hsugar ").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (GameManager.Instance.obj == 10)
		{
			GameObject.Find("handbrown").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (GameManager.Instance.obj == 11)
		{
			GameObject.Find("handbutter").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (GameManager.Instance.obj == 13)
		{
			GameObject.Find("handvanilla").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (GameManager.Instance.obj == 15)
		{
			GameObject.Find("handblender").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handbowl").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (GameManager.Instance.obj == 17)
		{
			GameObject.Find("handbowl(1)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("handtray").GetComponent<SpriteRenderer>().enabled = false;
		}
		// The hand and obj fields are checked independently, so one release can act on both
		// channels if both hold matching codes.
		if (GameManager.Instance.hand == 0)
		{
			GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handpot").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.hand == 2)
		{
			GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hand_butter").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.hand == 4)
		{
			GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handbrownsugar").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.hand == 6)
		{
			GameObject.Find("handstove").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hand_milk").GetComponent<SpriteRenderer>().enabled = true;
		}
		// Each piping release reverses the swap made by the press with the same code.
		if (GameManager.Instance.piping == 1)
		{
			GameObject.Find("handyellow (1)").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handyellow").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.piping == 3)
		{
			GameObject.Find("handpink (1)").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handgreen").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.piping == 5)
		{
			GameObject.Find("handgreen (1)").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("handpink").GetComponent<SpriteRenderer>().enabled = true;
		}
		// Sets oven to 4 before the next check, so the 4 block below also runs in this same
		// release.
		if (GameManager.Instance.oven == 3)
		{
			GameObject.Find("hndoven").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = true;
			GameManager.Instance.oven = 4;
		}
		if (GameManager.Instance.oven == 4)
		{
			GameObject.Find("hndoven").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
		}
		// Reverses the bottle swap, showing hnbottle again.
		if (GameManager.Instance.hand == 30)
		{
			GameObject.Find("hnbwl").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hnbottle").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.hand == 35)
		{
			GameObject.Find("hntry").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hnbag").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.hand == 37)
		{
			GameObject.Find("hndtray").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hndcups").GetComponent<SpriteRenderer>().enabled = true;
		}
		// Each B code shows only its own H sprite again and hides the shared H0.
		if (GameManager.Instance.hand == 40)
		{
			GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("H2").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.hand == 42)
		{
			GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("H1").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.hand == 44)
		{
			GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("H3").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.hand == 46)
		{
			GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("H4").GetComponent<SpriteRenderer>().enabled = true;
		}
		// Code 50 shows hnbwl again, the same hint the bottle press shows for code 30.
		if (GameManager.Instance.hand == 50)
		{
			GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hnbwl").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.hand == 52)
		{
			GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hnrolling").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.hand == 54)
		{
			GameObject.Find("hnt1").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hnt2").GetComponent<SpriteRenderer>().enabled = true;
		}
		// Puts every dropped object back where it was pressed, so dragging never leaves an object
		// at its drop point.
		gameObject.transform.position = GameManager.Instance.is_old_position;
		// Set on every release, whatever any other code did to the cursor.
		Cursor.visible = true;
		// Raised after the restore, so listeners read the original position from transform, not
		// the drop point.
		if (ActionUpEvent != null) ActionUpEvent();
	}
}
