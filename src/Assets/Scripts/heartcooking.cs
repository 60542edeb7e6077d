/*
 * Runs a timed cooking sequence in a 2D scene. On start it slides the props B0, B1, B3 and B4 into
 * place, then unlocks them one at a time, so each trigger contact plays one pour step. Each step's
 * coroutine disables the touched prop's collider and tweens it over the bowl with iTween. It
 * drives a UI Image fill or a particle effect, puts the prop back, then enables the next prop's
 * collider and hint sprite, giving the order B1, B3, B4, then the blender Ble. Every object is
 * looked up by name with GameObject.Find each time; Find returns only active objects, so each
 * named object must exist and be active when its step runs, or GetComponent is called on null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class heartcooking : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Sets the shared obj value to -1 for this scene, then starts the intro, which places the
        // props and unlocks B1.
        GameManager.Instance.obj = -1;
        StartCoroutine(moveobjinitally());
    }

    // Update is called once per frame
    void Update()
    {
        

        
    }
    /// <summary>
    /// Fires when another 2D collider enters this object's trigger, and the name of the touching
    /// object picks the step. Only a prop whose collider is currently enabled can reach here, so
    /// the enable chain at the end of each coroutine is what fixes the step order. The branches are
    /// separate ifs, but they all compare the same name, so at most one runs per contact.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        
        if (   other.gameObject.transform.name == "B1"){
            // Records 41 in the shared hand value and hides the H0 sprite before the B1 pour
            // starts.
            GameManager.Instance.hand = 41;
            GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = false;
            
            StartCoroutine(moveB1());}
        

        // Same pattern with 45 for B3, whose collider is only enabled at the end of moveB1.
        if (   other.gameObject.transform.name == "B3"){GameManager.Instance.hand = 45;
        GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = false;
        
        StartCoroutine(moveB3());}

        // Same pattern with 47 for B4, which moveB3 unlocks.
        if (   other.gameObject.transform.name == "B4"){GameManager.Instance.hand = 47;
        GameObject.Find("H0").GetComponent<SpriteRenderer>().enabled = false;
        
        StartCoroutine(moveB4());}

        if (other.gameObject.transform.name == "Ble"){
            // The blender's collider is switched off before its coroutine starts, so a second
            // contact during the animation cannot start a second moveBlender.
            GameObject.Find("Ble").GetComponent<BoxCollider2D>().enabled = false;
            StartCoroutine(moveBlender());}


    }
    

    /// <summary>
    /// B1 pour: move over the bowl, tilt, play particles while Image empties, restore, then unlock
    /// B3.
    /// </summary>
    IEnumerator moveB1()
    {
        // Disabling the collider first keeps repeated contacts from restarting this coroutine
        // while B1 is away from its spot.
        GameObject.Find("B1").GetComponent<BoxCollider2D>().enabled = false;
        iTween.MoveTo(GameObject.Find("B1"), iTween.Hash("position",new Vector3(-1.37f,-0.2f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        // The 1 s wait is longer than the 0.5 s tween, so the move finishes before the tilt
        // begins.
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("B1"), iTween.Hash("rotation",new Vector3(0f,0f,-55f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();
        float fill_amount = 1f;
        // 200 steps of 0.02 s take about 4 seconds, and the fill drops 0.005 per step, so 1 − 200
        // × 0.005 brings the Image to about 0 as the particles play. Bowl-Sprite (1) is hidden on
        // every pass, but only the first pass changes anything.
        for (int i = 200; i > 0; --i) {
               GameObject.Find("Bowl-Sprite (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Image").GetComponent<Image>().fillAmount = fill_amount;
                fill_amount -= .005f;
                yield return new WaitForSeconds(.02f);
        }
        GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Bowl-Sprite").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("B1"), iTween.Hash("rotation",new Vector3(0f,0f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        // Returns B1 to the same spot moveobjinitally placed it at.
        iTween.MoveTo(GameObject.Find("B1"), iTween.Hash("position",new Vector3(-2.16f ,-1.8f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        // Unlocks the next step: B3 can now trigger and its H3 hint shows.
        GameObject.Find("B3").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("H3").GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Same pour pattern for B2 with part_thrd, Image (1), Sprite and Sprite (1); at the end it
    /// enables B1's collider and its H1 hint.
    /// </summary>
    IEnumerator moveB2()
    {
        iTween.MoveTo(GameObject.Find("B2"), iTween.Hash("position",new Vector3(-1.37f,-0.2f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("B2"), iTween.Hash("rotation",new Vector3(0f,0f,-50f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
        float fill_amount = 1f;
        for (int i = 200; i > 0; --i) {
               GameObject.Find("Sprite").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Image (1)").GetComponent<Image>().fillAmount = fill_amount;
                fill_amount -= .005f;
                yield return new WaitForSeconds(.02f);
        }
        GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Sprite (1)").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("B2"), iTween.Hash("rotation",new Vector3(0f,0f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("B2"), iTween.Hash("position",new Vector3(-3.78f ,-2.139f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        GameObject.Find("B1").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("H1").GetComponent<SpriteRenderer>().enabled = true;
    }
    IEnumerator moveB3()
    {
        GameObject.Find("B3").GetComponent<BoxCollider2D>().enabled = false;
        // Move and tilt start together, so the single 1.5 s wait covers both 0.5 s tweens.
        iTween.MoveTo(GameObject.Find("B3"), iTween.Hash("position",new Vector3(0.73f,-0.39f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("B3"), iTween.Hash("rotation",new Vector3(0f,0f,75f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.5f);
        // The fill starts at 0.01 and rises 0.01 per step. Unity's Image clamps fillAmount to
        // 0..1, so it is full after about 100 of the 200 steps and the rest only hold it full. The
        // near-zero wait lets each step last about one frame.
        float fill_amount = .01f;
        for (int i = 0; i < 200; ++i) {
                GameObject.Find("Image (2)").GetComponent<Image>().fillAmount = fill_amount;
                fill_amount += .01f;
                yield return new WaitForSeconds(.0000000000000002f);
        }
        // Swaps Sprite4 for Sprite (2) and clears the Image (2) fill.
        GameObject.Find("Sprite4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Image (2)").GetComponent<Image>().fillAmount = 0f;
        GameObject.Find("Sprite (2)").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("B3"), iTween.Hash("rotation",new Vector3(0f,0f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("B3"), iTween.Hash("position",new Vector3(1.33f,-2.14f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        // Unlocks B4 and shows its H4 hint.
        GameObject.Find("B4").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("H4").GetComponent<SpriteRenderer>().enabled = true;
    }
    IEnumerator moveB4()
    {
        GameObject.Find("B4").GetComponent<BoxCollider2D>().enabled = false;
        iTween.MoveTo(GameObject.Find("B4"), iTween.Hash("position",new Vector3(0.75f,-0.72f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("B4"), iTween.Hash("rotation",new Vector3(0f,0f,55f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Play();
        // Same per-frame fill as moveB3, here on Image (3) while part_thrd (2) plays.
        float fill_amount = .01f;
        for (int i = 0; i < 200; ++i) {
                GameObject.Find("Image (3)").GetComponent<Image>().fillAmount = fill_amount;
                fill_amount += .01f;
                yield return new WaitForSeconds(.0000000000000002f);
        }
        GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Sprite5").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Bowl-Sprite").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("B4"), iTween.Hash("rotation",new Vector3(0f,0f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("B4"), iTween.Hash("position",new Vector3(2.48f ,-1.28f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Image (3)").GetComponent<Image>().fillAmount = 0f;
        // Image (2) was already cleared at the end of moveB3; this sets it to 0 again alongside
        // Image (3).
        GameObject.Find("Image (2)").GetComponent<Image>().fillAmount = 0f;
            // Called right after B4's 0.5 s return tween starts, with no wait; the clear-away
            // coroutine waits 0.5 s itself and moves B4 off only later.
            movobj();
    }
    /// <summary>
    /// Slides B0, B1, B3 and B4 in one after another, 0.5 s apart (1 s before B3). It then enables
    /// only B1's hint and collider, so the chain starts with B1.
    /// </summary>
    IEnumerator moveobjinitally()
    {
        iTween.MoveTo(GameObject.Find("B0"), iTween.Hash("position",new Vector3(-0.22f ,-1.613f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("B1"), iTween.Hash("position",new Vector3(-2.16f ,-1.8f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("B3"), iTween.Hash("position",new Vector3(1.91f,-2.14f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("B4"), iTween.Hash("position",new Vector3(2.4792f ,-1.25f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
                // These come last, so no pour can start while props are still sliding in.
                GameObject.Find("H1").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("B1").GetComponent<BoxCollider2D>().enabled = true;



    }
    public void movobj()
    {
            StartCoroutine(moveobjafterdropingparticles());
    }
    /// <summary>
    /// Moves B1 and B0 off to the left and B4 and B3 off to the right, then brings B0 back to a new
    /// spot. It then brings Ble to the spot B4 was first placed at and enables Ble's collider,
    /// which opens the blender step.
    /// </summary>
    IEnumerator moveobjafterdropingparticles()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("B1"), iTween.Hash("position",new Vector3(-8.5f,-1.8f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("B0"), iTween.Hash("position",new Vector3(-7f,-1.9f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("B4"), iTween.Hash("position",new Vector3(7f,-2.11f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("B3"), iTween.Hash("position",new Vector3(7.9f ,-1.25f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
       // B0 starts its return while B3 is leaving; both tweens run at the same time.
       iTween.MoveTo(GameObject.Find("B0"), iTween.Hash("position",new Vector3(-1.77f ,-1.613f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(GameObject.Find("Ble"), iTween.Hash("position",new Vector3(2.4792f ,-1.25f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
         // Enabled as the 0.5 s slide begins, so a contact during the slide can already start
         // moveBlender.
         GameObject.Find("Ble").GetComponent<BoxCollider2D>().enabled = true;
    }
    IEnumerator moveBlender()
    {
        
        iTween.MoveTo(GameObject.Find("Ble"), iTween.Hash("position",new Vector3(-1.96f,-0.94f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("Ble"), iTween.Hash("rotation",new Vector3(0f,0f,50),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("Ble"), iTween.Hash("position",new Vector3(-1.96f,-0.94f,0f),"time",0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        // The shake loops without end until iTween.Stop below ends it, 3 s later. Stop also
        // cancels any other iTween still running on Ble.
        iTween.ShakeRotation(GameObject.Find("Ble"),iTween.Hash("z",10f,"time",1f,"looptype",iTween.LoopType.loop,"islocal",true));
        yield return new WaitForSeconds(3f);
        // Hides the two bowl contents while the blender is still tilted.
        GameObject.Find("Sprite (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Sprite (2)").GetComponent<SpriteRenderer>().enabled = false;
        iTween.Stop(GameObject.Find("Ble"));
        yield return new WaitForSeconds(1f);
        // 0.3 s tweens back to rest; the 3 s wait leaves a pause before the Next-Btn sprite
        // appears.
        iTween.RotateTo(GameObject.Find("Ble"), iTween.Hash("rotation",new Vector3(0f,0f,0f),"time",0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Ble"), iTween.Hash("position",new Vector3(1.56f,-1.76f,0f),"time",0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(3f);
        // This only makes the button visible; it does not call loadscene.
        GameObject.Find("Next-Btn").GetComponent<SpriteRenderer>().enabled = true;
    }
     /// <summary>
     /// Loads heartcooking2 by name, replacing the current scene; the scene must be in the build
     /// settings.
     /// </summary>
     public void loadscene()
    {
        SceneManager.LoadScene("heartcooking2");
    }

  

}
