/*
 * Runs a face-and-hair makeover scene in which each feature (crown, eyelashes, lens, flowers,
 * blush, lipstick, chopsticks) has one method that opens its panel and one that applies a chosen
 * sprite by index. Opening a panel slides it to local y -240, sends the other panels to -588,
 * disables its own button and resets the body scale, so only one panel is shown at a time.
 * Applying a choice turns on the next button, which chains the steps: crown, eyelashes, lens,
 * flowers, and, for hair style 2, a five-press chopstick sequence, then blush, lipstick and the ok
 * button. Each object is found by name through GameObject.Find on every call, so the scene must
 * contain an active object with every name used here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Drives one makeover scene. The sprite arrays are filled in the Inspector, and each public change
/// method indexes them with the int it receives.
/// </summary>
public class makeover_braided_scene : MonoBehaviour
{
    /// <summary>
    /// Each array is indexed by the argument of its change method. lipsticks and lipstick_color are
    /// parallel: change_lipstick reads both at the same index, so lipstick_color needs at least as
    /// many entries as lipsticks.
    /// </summary>
    public Sprite[] blushes, crowns, eye_lens, eyelashes, lipsticks, lipstick_color,flowerss;
    /// <summary>
    /// Both arrays are indexed by GameManager.Instance.selected_hairs in Start, so each needs an
    /// entry at every value that field can hold.
    /// </summary>
    public GameObject[] hairs_style, chopstick_btnsss;
    /// <summary>
    /// Counts presses handled by perple_sticks_work. It starts at 0 and is never reset, so press 1
    /// runs step 1, press 5 runs step 5, and later presses match no step.
    /// </summary>
    int count;
    /// <summary>
    /// Set by change_lipstick to the lipstick_color entry at the chosen index. Because it is
    /// static, it keeps that value after this component is destroyed.
    /// </summary>
    public static Sprite lipo;
    /// <summary>
    /// Assigned in Start, so it stays unset, or holds an earlier scene's component, until this
    /// Start has run.
    /// </summary>
    public static makeover_braided_scene instance;

    
    // Start is called before the first frame update
    void Start()
    {
        // The banner request is the first step in Start, ahead of the hair setup.
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopRight);
        instance = this;
        // Turns on the one hair variant and the matching chopstick button chosen earlier. For
        // example, selected_hairs = 2 activates hairs_style[2] and chopstick_btnsss[2]. An index
        // past either array's end throws and stops Start at that point.
        hairs_style[GameManager.Instance.selected_hairs].SetActive(true);
        chopstick_btnsss[GameManager.Instance.selected_hairs].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Sets the "blush" renderer to blushes[i] and makes it visible. An i outside the array throws
    /// before the sprite changes, but the sound and particle calls above have already run.
    /// </summary>
    public void change_blush(int i)
    {
        evsanor_namespace.Config.play_sound("hit_s",1);
        evsanor_namespace.Config.action_particle("hit_blush",1);
        GameObject.Find("blush").GetComponent<SpriteRenderer>().sprite = blushes[i];
        GameObject.Find("blush").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Opens the blush panel and unlocks the lipstick step, which makes blush the gate to lipstick.
    /// </summary>
    void blush_come()
    {

        evsanor_namespace.Config.action_particle("hit_2", 1);
        // Adds one to the shared GameManager counter. lipstick_come adds another, so each panel
        // opening adds one, including repeat openings.
        GameManager.Instance.btns++;
        GameObject.Find("blush_btn").GetComponent<Animator>().enabled = false;
        GameObject.Find("blush_btn").GetComponent<tk2dButton>().enabled = false;

        // The open position is local y -240. The other panels go to -588, the closed position
        // every come method uses.
        iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x", 0f, "y", -240f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInBack));
        // Scale 1.2 is the normal body size. lipstick_come zooms it to 3, and this resets it
        // whenever another panel opens.
        iTween.ScaleTo(GameObject.Find("girl_body"), iTween.Hash("x", 1.2f, "y", 1.2f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.linear));
        // Parks lipstick_obj at x 7.33, the position every panel except lipstick uses, so it stays
        // out of view while other panels are in use.
        iTween.MoveTo(GameObject.Find("lipstick_obj"), iTween.Hash("x", 7.33f, "y", 0.37f, "islocal", true, "time", 0.3f, "easeType", iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInBack));
        iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInBack));
        iTween.MoveTo(GameObject.Find("lipstick_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInBack));
        iTween.MoveTo(GameObject.Find("eyelash_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        // The lipstick button is only enabled here, so lipstick can't be opened before the blush
        // panel has been opened.
        GameObject.Find("lipstick_btn").GetComponent<Animator>().enabled = true;
        GameObject.Find("lipstick_btn").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Applies crowns[j] and then unlocks the eyelashes button, the next step in the chain.
    /// </summary>
    public void change_crown(int j)
    {
        evsanor_namespace.Config.play_sound("hit_s",1);
        evsanor_namespace.Config.action_particle("hit_crown",1);
        GameObject.Find("crown").GetComponent<SpriteRenderer>().sprite = crowns[j];
        GameObject.Find("crown").GetComponent<SpriteRenderer>().enabled = true;
        // Each pick repeats these enables, which changes nothing after the first time.
        GameObject.Find("eyelashes_btn").GetComponent<Animator>().enabled = true;
        GameObject.Find("eyelashes_btn").GetComponent<tk2dButton>().enabled = true;
    }
    
    

    /// <summary>
    /// Opens the crown panel, closes the rest and resets body scale and lipstick position. Its own
    /// button is disabled so it can't be opened again.
    /// </summary>
    void crown_come()
    {
        evsanor_namespace.Config.action_particle("hit_1", 1);
        GameObject.Find("crown_btn").GetComponent<Animator>().enabled = false;
        GameObject.Find("crown_btn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 0f, "y", -240f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.ScaleTo(GameObject.Find("girl_body"), iTween.Hash("x", 1.2f, "y", 1.2f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("lipstick_obj"), iTween.Hash("x", 7.33f, "y", 0.37f, "islocal", true, "time", 0.3f, "easeType", iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("lipstick_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("eyelash_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
    }

    /// <summary>
    /// Applies eye_lens[k]. For hair style 1 it also shows the next button right away; every other
    /// style must first go through the flower step to get it.
    /// </summary>
    public void change_eyelens(int k)
    {
        evsanor_namespace.Config.play_sound("hit_s", 1);
        evsanor_namespace.Config.action_particle("hit_blush", 1);
        GameObject.Find("lens").GetComponent<SpriteRenderer>().sprite = eye_lens[k];
        GameObject.Find("lens").GetComponent<SpriteRenderer>().enabled = true;        
        // Only style 1 skips the flower step. The flower button is still enabled below for every
        // style.
        if (GameManager.Instance.selected_hairs == 1)
        {
            GameObject.Find("next_btnn").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("next_btnn").GetComponent<tk2dButton>().enabled = true;
        }
        
        // Unlocks the flower step that comes after the lens.
        GameObject.Find("flower_btn").GetComponent<Animator>().enabled = true;
        GameObject.Find("flower_btn").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Opens the lens panel with the same close-all, reset-scale pattern as the other come methods.
    /// flower_scroll is not moved here.
    /// </summary>
    void lens_come()
    {
        evsanor_namespace.Config.action_particle("hit_3", 1);
        GameObject.Find("lens_btn").GetComponent<Animator>().enabled = false;
        GameObject.Find("lens_btn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x", 0f, "y", -240f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.ScaleTo(GameObject.Find("girl_body"), iTween.Hash("x", 1.2f, "y", 1.2f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("lipstick_obj"), iTween.Hash("x", 7.33f, "y", 0.37f, "islocal", true, "time", 0.3f, "easeType", iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("lipstick_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("eyelash_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));

    }

    /// <summary>
    /// Applies eyelashes[m] and unlocks the lens button, linking eyelashes to the lens step.
    /// </summary>
    public void change_eyelash(int m)
    {
        evsanor_namespace.Config.play_sound("hit_s",1);
        evsanor_namespace.Config.action_particle("hit_blush",1);
        GameObject.Find("eye_lash").GetComponent<SpriteRenderer>().sprite = eyelashes[m];
        GameObject.Find("eye_lash").GetComponent<SpriteRenderer>().enabled = true;        
        GameObject.Find("lens_btn").GetComponent<Animator>().enabled = true;
        GameObject.Find("lens_btn").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Opens the eyelash panel. Its own button is disabled, and the others are closed to -588.
    /// </summary>
    void eyelash_come()
    {
        evsanor_namespace.Config.action_particle("hit_2", 1);
        GameObject.Find("eyelashes_btn").GetComponent<Animator>().enabled = false;
        GameObject.Find("eyelashes_btn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("lipstick_obj"), iTween.Hash("x", 7.33f, "y", 0.37f, "islocal", true, "time", 0.3f, "easeType", iTween.EaseType.easeInOutCirc));
        iTween.ScaleTo(GameObject.Find("girl_body"), iTween.Hash("x", 1.2f, "y", 1.2f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("eyelash_scroll"), iTween.Hash("x", 0f, "y", -240f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("lipstick_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
    }

    /// <summary>
    /// Shows lipsticks[n] on the lips and stores lipstick_color[n] in the static lipo, then reveals
    /// ok1 so the lipstick step can be closed.
    /// </summary>
    public void change_lipstick(int n)
    {
        evsanor_namespace.Config.play_sound("hit_s",1);
        evsanor_namespace.Config.action_particle("hit_blush",1);
        GameObject.Find("lipsticko").GetComponent<SpriteRenderer>().sprite = lipsticks[n];
        // Uses the same index as lipsticks, e.g. n = 3 stores lipstick_color[3]; a shorter color
        // array throws here after the sprite has already changed.
        lipo = lipstick_color[n];

        // ok1 is the only path to ok1_btn, which shrinks the body back and clears the panels.
        GameObject.Find("ok1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("ok1").GetComponent<Animator>().enabled = true;
        GameObject.Find("ok1").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Opens the lipstick panel and zooms in on the face instead of resetting to scale 1.2 like the
    /// others.
    /// </summary>
    void lipstick_come()
    {
        evsanor_namespace.Config.action_particle("hit_3", 1);
        // Second increment of the shared counter; blush_come makes the first.
        GameManager.Instance.btns++;
        GameObject.Find("lipstick_btn").GetComponent<Animator>().enabled = false;
        GameObject.Find("lipstick_btn").GetComponent<tk2dButton>().enabled = false;
        // Scales the body to 3 over 1.8 s. ok1_btn scales it back to 1.2.
        iTween.ScaleTo(GameObject.Find("girl_body"), iTween.Hash("x", 3f, "y", 3f, "islocal", true, "time", 1.8f, "easeType", iTween.EaseType.linear));
        // Brings lipstick_obj in from x 7.33 to 2.058 over 1.5 s. Every other panel call sends it
        // back to 7.33.
        iTween.MoveTo(GameObject.Find("lipstick_obj"), iTween.Hash("x", 2.058f, "y", 0.37f, "islocal", true, "time", 1.5f, "easeType", iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(GameObject.Find("lipstick_scroll"), iTween.Hash("x", 0f, "y", -240f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("eyelash_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));

    }

    /// <summary>
    /// Puts flowerss[p] on all twelve flower renderers and shows them, then reveals the next
    /// button. An out-of-range p throws at the first assignment, so no flower changes.
    /// </summary>
    public void flower_change(int p)
    {
        evsanor_namespace.Config.play_sound("hit_s",1);
        evsanor_namespace.Config.action_particle("hit_blush",1);
        // All twelve renderers share one sprite, so every flower position always shows the same
        // choice.
        GameObject.Find("flower1").GetComponent<SpriteRenderer>().sprite=flowerss[p];
        GameObject.Find("flower1").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("flower2").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("flower3").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("flower4").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower4").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("flower5").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower5").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("flower6").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower6").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("flower7").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower7").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("flower8").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower8").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("flower9").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower9").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("flower10").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower10").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("flower11").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower11").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("flower12").GetComponent<SpriteRenderer>().sprite = flowerss[p];
        GameObject.Find("flower12").GetComponent<SpriteRenderer>().enabled = true;

        // Enables the next button for every hair style, while change_eyelens does so only for
        // style 1.
        GameObject.Find("next_btnn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("next_btnn").GetComponent<SpriteRenderer>().enabled = true;

    }

    /// <summary>
    /// Opens the flower panel and closes the rest. Unlike the other come methods it leaves the body
    /// scale and lipstick_obj unchanged.
    /// </summary>
    void flower_come()
    {

        evsanor_namespace.Config.action_particle("hit_4", 1);
        GameObject.Find("flower_btn").GetComponent<Animator>().enabled = false;
        GameObject.Find("flower_btn").GetComponent<tk2dButton>().enabled = false; 

        // flower_scroll is moved only here and never sent back to -588 by the other come methods.
        iTween.MoveTo(GameObject.Find("flower_scroll"), iTween.Hash("x", 0f, "y", -240f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("eyelash_scroll"), iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
    }


    /// <summary>
    /// Coroutine, so its body runs only when driven, e.g. by StartCoroutine. It swaps the first
    /// chopstick button for the second, slides sticks_obj into place, and only after the slide
    /// reveals the braided hair and arms chopstick_btn2.
    /// </summary>
    IEnumerator chopstick_come()
    {
        evsanor_namespace.Config.action_particle("hit_1",1);
        GameObject.Find("chopstick_btn").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("chopstick_11").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("chopstick_btn").GetComponent<Animator>().enabled = false;
        GameObject.Find("chopstick_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("chopstick_22").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("chopstick_btn2").GetComponent<SpriteRenderer>().enabled = true;
        // A 3 s linear slide. The following wait uses the same 3 s, so the next steps start once
        // the sticks arrive.
        iTween.MoveTo(GameObject.Find("sticks_obj"), iTween.Hash("x", 0.724f, "y", 1.714f, "islocal", true, "time", 3f, "easeType", iTween.EaseType.linear));
        // Keeps chopstick_btn2 disabled until the sticks are in place, which stops chopstick_start
        // from running mid-slide.
        yield return new WaitForSeconds(3f);
        GameObject.Find("braided_hairs").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("chopstick_btn2").GetComponent<Animator>().enabled = true;
        GameObject.Find("chopstick_btn2").GetComponent<tk2dButton>().enabled = true;
        

    }

    /// <summary>
    /// Starts the braid animation: the hair and both stick animators run together, and
    /// chopstick_btn2's animator is paused while they play.
    /// </summary>
    void chopstick_start()
    {
        evsanor_namespace.Config.play_sound("stick_s",1);
        GameObject.Find("chopstick_btn2").GetComponent<Animator>().enabled = false;
        GameObject.Find("braided_hairs").GetComponent<Animator>().enabled = true;
        GameObject.Find("sticks_obj").GetComponent<Animator>().enabled = true;
        GameObject.Find("sticksss").GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Reverses chopstick_start: it pauses the braid animators and restarts chopstick_btn2's
    /// animator.
    /// </summary>
    void chopstick_stop()
    {
        // Same sound name as chopstick_start but with 0 instead of 1, so the pair is called once
        // each.
        evsanor_namespace.Config.play_sound("stick_s",0);
        GameObject.Find("chopstick_btn2").GetComponent<Animator>().enabled = true;
        GameObject.Find("braided_hairs").GetComponent<Animator>().enabled = false;
        GameObject.Find("sticks_obj").GetComponent<Animator>().enabled = false;
        GameObject.Find("sticksss").GetComponent<Animator>().enabled = false;

    }


   /// <summary>
   /// Coroutine that runs the first purple-stick pass. It slides the sticks in over 3 s, plays the
   /// first hair layer for 7.05 s, moves the sticks to the next spot, and then arms the
   /// perple_sticks button that perple_sticks_work responds to.
   /// </summary>
   IEnumerator perple_chopstick_come()
    {
        evsanor_namespace.Config.action_particle("hit_1",1);
        GameObject.Find("perple_chopstick_btn").GetComponent<Animator>().enabled = false;
        GameObject.Find("perple_chopstick_btn").GetComponent<tk2dButton>().enabled = false;
        // The 3 s slide matches the 3 s wait that follows.
        iTween.MoveTo(GameObject.Find("perple_sticks_obj"), iTween.Hash("x", 1.11f, "y", 0.997f, "islocal", true, "time", 3f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        evsanor_namespace.Config.play_sound("stick_s",1);
        GameObject.Find("perple_hair_1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = true;
        GameObject.Find("perple_hair_1").GetComponent<Animator>().enabled = true;
        GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = true;

        // The stick animators run for 7.05 s. Each later step in perple_sticks_work uses the same
        // length, except step 5, which waits 7.1 s.
        yield return new WaitForSeconds(7.05f);
        evsanor_namespace.Config.play_sound("stick_s",0);
        GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = false;
        GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = false;
        // Rebind returns the animator to its default pose, so the next pass starts from the
        // beginning of its animation.
        GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Rebind();
        // Position for the second pass; each step moves the sticks to a new x, e.g. 0.9, then
        // 0.63, -0.843, -1.028 and -1.297.
        iTween.MoveTo(GameObject.Find("perple_sticks_obj"), iTween.Hash("x", 0.9f, "y", 0.997f, "islocal", true, "time", 1.5f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        // The indicator and the button are shown only after the move finishes, 1.5 s later.
        GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("perple_sticks").GetComponent<tk2dButton>().enabled = true;
      
    }

    /// <summary>
    /// Coroutine advancing the purple braid by one layer per press. count picks the step: presses 1
    /// to 4 show perple_hair_2 to perple_hair_5 and re-arm the button, and press 5 shows
    /// perple_hair_6, sends the sticks away and unlocks blush.
    /// </summary>
    IEnumerator perple_sticks_work()
    {
        // Disables the button and hides the indicator first, so the step's 7+ seconds of waits
        // can't be started twice from this button.
        GameObject.Find("perple_sticks").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("indicator").GetComponent<Animator>().enabled = false;
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
        // count goes up before the checks, so press 1 gives count 1 and runs only the first block.
        count++;
        // First press: shows perple_hair_2, then rebinds and re-enables the stick animator so it
        // starts fresh.
        if (count == 1)
        {
            evsanor_namespace.Config.play_sound("stick_s",1);
            GameObject.Find("perple_hair_2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = true;
            GameObject.Find("perple_hair_2").GetComponent<Animator>().enabled = true;
            // Rebind comes before the enable, so the pass starts from frame zero rather than where
            // the last one stopped.
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Rebind();           
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(7.05f);
            evsanor_namespace.Config.play_sound("stick_s",0);
            GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Rebind();
            iTween.MoveTo(GameObject.Find("perple_sticks_obj"), iTween.Hash("x", 0.63f, "y", 1.08f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("perple_sticks").GetComponent<tk2dButton>().enabled = true;


        }
        // Second press: shows perple_hair_3. From here the animator is disabled, rebound and given
        // an explicit state before it is enabled again.
        if (count == 2)
        {
            evsanor_namespace.Config.play_sound("stick_s",1);
            GameObject.Find("perple_hair_3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = true;
            GameObject.Find("perple_hair_3").GetComponent<Animator>().enabled = true;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Rebind();
            // Play selects the named state so the pass runs that clip. Step 4 switches to
            // "sticksss".
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Play("perple_stickss");
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(7.05f);
            evsanor_namespace.Config.play_sound("stick_s",0);
            GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Rebind();
            iTween.MoveTo(GameObject.Find("perple_sticks_obj"), iTween.Hash("x", -0.843f, "y", 1.102f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("perple_sticks").GetComponent<tk2dButton>().enabled = true;

        }
        // Third press: shows perple_hair_4 and also re-enables perple_hair_3's animator, which
        // steps 4 and 5 do too.
        if (count == 3)
        {
            evsanor_namespace.Config.play_sound("stick_s",1);
            GameObject.Find("perple_hair_4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("perple_hair_4").GetComponent<Animator>().enabled = true;
            GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = true;
            // Steps 3 to 5 all enable perple_hair_3's animator alongside their own layer.
            GameObject.Find("perple_hair_3").GetComponent<Animator>().enabled = true;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Rebind();
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Play("perple_stickss");
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(7.05f);
            evsanor_namespace.Config.play_sound("stick_s",0);
            GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Rebind();
            iTween.MoveTo(GameObject.Find("perple_sticks_obj"), iTween.Hash("x", -1.028f, "y", 1.102f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("perple_sticks").GetComponent<tk2dButton>().enabled = true;


        }
        // Fourth press: shows perple_hair_5 and plays the "sticksss" state, then parks the sticks
        // at x -1.297 for the last press.
        if (count == 4)
        {
            evsanor_namespace.Config.play_sound("stick_s",1);
            GameObject.Find("perple_hair_5").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("perple_hair_5").GetComponent<Animator>().enabled = true;
            GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = true;
            GameObject.Find("perple_hair_3").GetComponent<Animator>().enabled = true;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Rebind();
            // Unlike steps 2 and 3, this pass uses the "sticksss" state.
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Play("sticksss");
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(7.05f);
            evsanor_namespace.Config.play_sound("stick_s",0);
            GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Rebind();
            iTween.MoveTo(GameObject.Find("perple_sticks_obj"), iTween.Hash("x", -1.297f, "y", 1.102f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("perple_sticks").GetComponent<tk2dButton>().enabled = true;
        }
        // Fifth and final press: shows perple_hair_6. No rebind or Play before the enable, so the
        // animator continues from its current state. The button is not re-armed at the end, so the
        // sequence stops here.
        if (count == 5)
        {
            // Locks the purple chopstick entry button as well, so the sequence can't start again.
            GameObject.Find("perple_chopstick_btn").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_chopstick_btn").GetComponent<tk2dButton>().enabled = false;
            evsanor_namespace.Config.play_sound("stick_s",1);
            GameObject.Find("perple_hair_6").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("perple_hair_6").GetComponent<Animator>().enabled = true;
            GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = true;
            GameObject.Find("perple_hair_3").GetComponent<Animator>().enabled = true;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = false;           
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = true;
            // 7.1 s here, slightly longer than the 7.05 s of the earlier steps.
            yield return new WaitForSeconds(7.1f);
            evsanor_namespace.Config.play_sound("stick_s",0);          
            GameObject.Find("p_sticksss").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().enabled = false;
            GameObject.Find("perple_sticks_obj").GetComponent<Animator>().Play("sticksss");
            // Sends the sticks to x 5.16, y 5.08 over 1.5 s. The wait below matches that time.
            iTween.MoveTo(GameObject.Find("perple_sticks_obj"), iTween.Hash("x", 5.16f, "y", 5.08f, "islocal", true, "time", 1.5f, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.5f);
            // Shows and arms the blush button, which makes finishing the purple braid the gate
            // into the blush and lipstick steps.
            GameObject.Find("blush_btn").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("blush_btn").GetComponent<Animator>().enabled = true;
            GameObject.Find("blush_btn").GetComponent<tk2dButton>().enabled = true;
            
            
        }
    }

    /// <summary>
    /// Coroutine run from ok1: it hides ok1, shrinks the body back to 1.2, then closes the blush
    /// and lipstick panels and moves the step buttons into new positions for hair style 1 or 2.
    /// </summary>
    IEnumerator ok1_btn()
    {
        GameObject.Find("ok1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("ok1").GetComponent<Animator>().enabled = false;
        GameObject.Find("ok1").GetComponent<tk2dButton>().enabled = false;
        // Undoes lipstick_come's zoom to 3.
        iTween.ScaleTo(GameObject.Find("girl_body"), iTween.Hash("x", 1.2f, "y", 1.2f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.linear));
        // Waits the same 0.5 s as the scale, so the panels slide out only after the body has
        // returned to normal size.
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("blush_scroll"),iTween.Hash("x", 0f, "y",-588f, "islocal", true, "time", 0.6f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("lipstick_scroll"),iTween.Hash("x", 0f, "y", -588f, "islocal", true, "time", 0.6f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("lipstick_obj"), iTween.Hash("x", 7.33f, "y", 0.37f, "islocal", true, "time", 0.3f, "easeType", iTween.EaseType.easeInOutCirc));
        // Style 1 moves its chopstick_btn and the face buttons. Styles other than 1 and 2 get no
        // button moves at all.
        if (GameManager.Instance.selected_hairs == 1)
        {
            iTween.MoveTo(GameObject.Find("chopstick_btn"), iTween.Hash("x", -2.61f, "y", -0.22f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            iTween.MoveTo(GameObject.Find("blush_btn"), iTween.Hash("x", -2.61f, "y", -0.22f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            iTween.MoveTo(GameObject.Find("lipstick_btn"), iTween.Hash("x", -2.61f, "y", -0.22f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            iTween.MoveTo(GameObject.Find("crown_btn"), iTween.Hash("x", 0f, "y", -0.22f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            iTween.MoveTo(GameObject.Find("eyelashes_btn"), iTween.Hash("x", 0f, "y", -1.83f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            iTween.MoveTo(GameObject.Find("lens_btn"), iTween.Hash("x", 0.0499f, "y", -3.4f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        }
        // Style 2 moves perple_chopstick_btn in place of chopstick_btn and also brings in
        // flower_btn, which style 1 leaves where it is.
        if (GameManager.Instance.selected_hairs == 2)
        {
            iTween.MoveTo(GameObject.Find("perple_chopstick_btn"), iTween.Hash("x", -2.61f, "y", -0.22f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            iTween.MoveTo(GameObject.Find("blush_btn"), iTween.Hash("x", -2.61f, "y", -0.22f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            iTween.MoveTo(GameObject.Find("lipstick_btn"), iTween.Hash("x", -2.61f, "y", -0.22f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            iTween.MoveTo(GameObject.Find("crown_btn"), iTween.Hash("x", 0f, "y", -0.22f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            iTween.MoveTo(GameObject.Find("eyelashes_btn"), iTween.Hash("x", 0f, "y", -1.83f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            iTween.MoveTo(GameObject.Find("lens_btn"), iTween.Hash("x", 0.0499f, "y", -3.4f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
            // Only style 2 repositions the flower button here.
            iTween.MoveTo(GameObject.Find("flower_btn"), iTween.Hash("x", 7.92f, "y", -2.95f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        }
    
    }

    /// <summary>
    /// Coroutine that waits 1 s, then hands off to the loading scene with target 4.
    /// </summary>
    IEnumerator move_next_scene()
    {
        yield return new WaitForSeconds(1f);
        // Set before the load call, so it already holds 4 when LoadingScene starts.
        LoadingScene.SceneNumber = 4;
        Application.LoadLevel("LoadingScene");
    }
}
