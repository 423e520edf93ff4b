/*
 * Drives the braided makeover scene with the same lines the program reads from standard input,
 * then checks the objects' sprites, animators, buttons, sounds and places. Each test rebuilds the
 * scene with build, which clears the objects and pending coroutines, but
 * GameManager.Instance.btns, ElneRexAds.banner_position and LoadingScene.SceneNumber are static
 * and outlive it. So tests reset them or read a baseline first. The clock moves only on "wait"
 * lines, so delays are checked by bracketing them between two waits.
 */
using UnityEngine;
using Xunit;

// The engine stand-in is static: one scene and one clock for all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class scene_tests
{
    /// <summary>
    /// Each line goes through example_scene.step: a button's name taps it, "wait n" advances the
    /// clock, and any other word is a message to the script.
    /// </summary>
    static void run(params string[] lines)
    {
        foreach (var line in lines) example_scene.step(line);
    }

    /// <summary>The second braid through to its end, which unlocks blush_btn.</summary>
    static void braid()
    {
        // Hairstyle 2 gives the second braid. Its first strand shows within 12 seconds, and the
        // loop taps perple_sticks once for each of stages 2 to 6.
        example_scene.build(2);
        run("perple_chopstick_btn", "wait 12");
        for (int stage = 2; stage <= 6; stage++) run("perple_sticks", "wait 10");
    }

    /// <summary>
    /// GameObject.Find skips inactive objects, so these helpers throw NullReferenceException when
    /// the named object is inactive or absent.
    /// </summary>
    static SpriteRenderer sprite(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>();
    static Animator animator(string name) => GameObject.Find(name).GetComponent<Animator>();
    static tk2dButton button(string name) => GameObject.Find(name).GetComponent<tk2dButton>();
    static Transform place(string name) => GameObject.Find(name).transform;

    [Fact]
    public void start_asks_for_the_banner_and_shows_the_chosen_hairstyle()
    {
        // Cleared so the assertion proves this build asked for the banner, not an earlier test.
        ElneRexAds.banner_position = null;
        example_scene.build(2);
        Assert.Equal(ElneRexAds.BannerPosition.TopRight, ElneRexAds.banner_position);
        // build deactivates the hairs_style and chopstick button objects, and Find ignores
        // inactive ones. A non-null result therefore means the script switched that object on for
        // hairstyle 2.
        Assert.NotNull(GameObject.Find("hairs_style2"));
        Assert.NotNull(GameObject.Find("perple_chopstick_btn"));
        Assert.Null(GameObject.Find("hairs_style1"));
        Assert.Null(GameObject.Find("chopstick_btn"));
    }

    [Fact]
    public void first_braid_shows_the_hair_once_the_sticks_arrive_and_plays_while_held()
    {
        example_scene.build(1);
        // Waits of 2.9 and then 0.2 seconds put the delay before the hair and the hold button
        // appear between 2.9 and 3.1 seconds.
        run("chopstick_btn", "wait 2.9");
        Assert.False(sprite("braided_hairs").enabled);
        Assert.False(button("chopstick_btn2").enabled);
        run("wait 0.2");
        Assert.True(sprite("braided_hairs").enabled);
        Assert.True(button("chopstick_btn2").enabled);
        // chopstick_btn2 sends nothing on a tap, so the hold is played by sending its press and
        // release messages directly.
        run("chopstick_start");
        Assert.True(animator("braided_hairs").enabled && animator("sticks_obj").enabled && animator("sticksss").enabled);
        Assert.True(GameObject.Find("stick_s").GetComponent<AudioSource>().isPlaying);
        run("chopstick_stop");
        Assert.False(animator("braided_hairs").enabled || animator("sticks_obj").enabled || animator("sticksss").enabled);
        Assert.False(GameObject.Find("stick_s").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void second_braid_shows_a_strand_a_tap_and_unlocks_blush_after_the_fifth()
    {
        example_scene.build(2);
        run("perple_chopstick_btn", "wait 12");
        Assert.True(sprite("perple_hair_1").enabled);
        for (int stage = 2; stage <= 6; stage++)
        {
            Assert.False(sprite("perple_hair_" + stage).enabled);
            Assert.False(button("blush_btn").enabled);
            run("perple_sticks", "wait 10");
            Assert.True(sprite("perple_hair_" + stage).enabled);
            Assert.False(animator("p_sticksss").enabled);
        }
        Assert.True(button("blush_btn").enabled);
        Assert.Equal("sticksss", animator("perple_sticks_obj").state);

        // A sixth tap changes nothing: the button stays locked after the fifth stage.
        run("perple_sticks", "wait 10");
        // Vector3 formats with the invariant culture, so the expected text does not depend on the
        // machine's locale.
        Assert.Equal("(5.16, 5.08, 0)", place("perple_sticks_obj").localPosition.ToString());
        Assert.False(GameObject.Find("stick_s").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void blush_opens_its_panel_and_shows_the_pick()
    {
        braid();
        // btns is carried over from earlier tests, so only the change from this baseline is
        // checked.
        int btns = GameManager.Instance.btns;
        run("blush_btn");
        Assert.Equal(btns + 1, GameManager.Instance.btns);
        Assert.Equal(-240f, place("blush_scroll").localPosition.y);
        Assert.True(button("lipstick_btn").enabled);
        run("change_blush 3");
        Assert.True(sprite("blush").enabled);
        Assert.Equal("blush_3", sprite("blush").sprite.name);
    }

    [Fact]
    public void lipstick_zooms_in_hands_on_the_colour_and_ok_zooms_back()
    {
        braid();
        run("blush_btn", "lipstick_btn");
        Assert.Equal(3f, place("girl_body").localScale.x);
        Assert.False(button("ok1").enabled);
        run("change_lipstick 2");
        Assert.Equal("lipstick_2", sprite("lipsticko").sprite.name);
        Assert.Equal("lipstick_color_2", makeover_braided_scene.lipo.name);
        Assert.True(button("ok1").enabled);
        // After 0.4 seconds the body is already scaled back while flower_btn still sits at x 0.
        // The buttons' places are checked again after 0.6 seconds.
        run("ok1", "wait 0.4");
        Assert.Equal(1.2f, place("girl_body").localScale.x);
        Assert.Equal(0f, place("flower_btn").localPosition.x);
        run("wait 0.2");
        Assert.Equal("(-2.61, -0.22, 0)", place("perple_chopstick_btn").localPosition.ToString());
        Assert.Equal("(7.92, -2.95, 0)", place("flower_btn").localPosition.ToString());
    }

    [Fact]
    public void each_pick_shows_its_sprite_and_unlocks_the_next_step()
    {
        example_scene.build(2);
        // The int after a change_ message is the pick's index, and sprites() names each
        // placeholder after its array and index, so "change_crown 1" expects "crown_1".
        run("crown_btn", "change_crown 1", "eyelashes_btn", "change_eyelash 2", "lens_btn", "change_eyelens 3");
        Assert.Equal("crown_1", sprite("crown").sprite.name);
        Assert.Equal("eyelash_2", sprite("eye_lash").sprite.name);
        Assert.Equal("lens_3", sprite("lens").sprite.name);
        Assert.True(button("flower_btn").enabled);
        Assert.False(button("next_btnn").enabled);
        run("flower_btn", "flower_change 4");
        for (int i = 1; i <= 12; i++) Assert.Equal("flower_4", sprite("flower" + i).sprite.name);
        Assert.True(sprite("next_btnn").enabled && button("next_btnn").enabled);

        // The first hairstyle can end after the lens.
        example_scene.build(1);
        run("change_eyelens 0");
        Assert.True(sprite("next_btnn").enabled && button("next_btnn").enabled);
    }

    [Fact]
    public void next_loads_the_loading_scene_after_a_second()
    {
        LoadingScene.SceneNumber = 0;
        example_scene.build(1);
        // The scene number is still 0 after 0.9 seconds and is 4 after 1.1. LoadLevel then clears
        // every object, so girl_body can no longer be found.
        run("change_eyelens 0", "next_btnn", "wait 0.9");
        Assert.Equal(0, LoadingScene.SceneNumber);
        Assert.NotNull(GameObject.Find("girl_body"));
        run("wait 0.2");
        Assert.Equal(4, LoadingScene.SceneNumber);
        Assert.Equal("LoadingScene", Application.loadedLevelName);
        Assert.Null(GameObject.Find("girl_body"));
    }

    [Fact]
    public void locked_or_used_step_buttons_do_nothing()
    {
        braid();
        int btns = GameManager.Instance.btns;
        // A tap on a disabled button sends nothing, and a second blush_btn tap must not count the
        // step twice.
        run("lipstick_btn");
        Assert.Equal(btns, GameManager.Instance.btns);
        Assert.Equal(0f, place("lipstick_scroll").localPosition.y);
        run("blush_btn", "blush_btn");
        Assert.Equal(btns + 1, GameManager.Instance.btns);
    }
}
