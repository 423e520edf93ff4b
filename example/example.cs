// The start: plays the engine's part for the braided makeover scene. It builds the scene as the Unity
// scene holds it, starts makeover_braided_scene, then reads the player's taps from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class example_scene
{
    static readonly IEnumerable<string> flowers = Enumerable.Range(1, 12).Select(i => "flower" + i);
    static readonly IEnumerable<string> perple_hairs = Enumerable.Range(1, 6).Select(i => "perple_hair_" + i);

    /// <summary>Objects with a sprite and an animator; those not here have a place only.</summary>
    static readonly string[] drawn = "blush crown lens eye_lash lipsticko ok1 next_btnn perple_sticks indicator sticks_obj sticksss p_sticksss perple_sticks_obj braided_hairs chopstick_11 chopstick_22 chopstick_btn2 chopstick_btn perple_chopstick_btn blush_btn lipstick_btn crown_btn eyelashes_btn lens_btn flower_btn"
        .Split(' ').Concat(flowers).Concat(perple_hairs).ToArray();
    static readonly string[] placed = "girl_body lipstick_obj blush_scroll crown_scroll lens_scroll lipstick_scroll eyelash_scroll flower_scroll".Split(' ');

    /// <summary>What the script shows starts hidden; what it switches on starts with animator and button off.</summary>
    static readonly string[] hidden = "blush crown lens eye_lash next_btnn ok1 chopstick_22 chopstick_btn2 braided_hairs indicator blush_btn"
        .Split(' ').Concat(flowers).Concat(perple_hairs).ToArray();
    static readonly string[] locked = "blush_btn lipstick_btn eyelashes_btn lens_btn flower_btn ok1 next_btnn chopstick_btn2 perple_sticks braided_hairs sticks_obj sticksss p_sticksss perple_sticks_obj indicator"
        .Split(' ').Concat(perple_hairs).ToArray();

    static readonly Dictionary<string, string> messages = new Dictionary<string, string>
    {
        ["chopstick_btn"] = "chopstick_come", ["perple_chopstick_btn"] = "perple_chopstick_come", ["perple_sticks"] = "perple_sticks_work",
        ["blush_btn"] = "blush_come", ["lipstick_btn"] = "lipstick_come", ["ok1"] = "ok1_btn", ["crown_btn"] = "crown_come",
        ["eyelashes_btn"] = "eyelash_come", ["lens_btn"] = "lens_come", ["flower_btn"] = "flower_come", ["next_btnn"] = "move_next_scene",
        // The hold button sends nothing on a tap: its press and release are chopstick_start and chopstick_stop.
        ["chopstick_btn2"] = null,
    };

    /// <summary>Loads the scene with its objects, picks the hairstyle and starts the script.</summary>
    public static void build(int hairstyle)
    {
        Application.LoadLevel("makeover_braided_scene");
        var host = new GameObject("makeover_braided_scene");
        foreach (var name in placed) new GameObject(name);
        foreach (var name in drawn)
        {
            var o = new GameObject(name);
            o.AddComponent<SpriteRenderer>().enabled = !hidden.Contains(name);
            o.AddComponent<Animator>().enabled = !locked.Contains(name);
            if (!messages.TryGetValue(name, out var message)) continue;
            var button = o.AddComponent<tk2dButton>();
            button.enabled = !locked.Contains(name);
            (button.targetObject, button.messageName) = (message == null ? null : host, message);
        }
        foreach (var name in new[] { "hit_s", "stick_s" }) new GameObject(name).AddComponent<AudioSource>();
        foreach (var name in new[] { "hit_1", "hit_2", "hit_3", "hit_4", "hit_blush", "hit_crown" }) new GameObject(name).AddComponent<ParticleSystem>();

        var script = host.AddComponent<makeover_braided_scene>();
        (script.blushes, script.crowns, script.eye_lens, script.eyelashes) = (sprites("blush"), sprites("crown"), sprites("lens"), sprites("eyelash"));
        (script.lipsticks, script.lipstick_color, script.flowerss) = (sprites("lipstick"), sprites("lipstick_color"), sprites("flower"));
        script.hairs_style = new[] { inactive("hairs_style0"), inactive("hairs_style1"), inactive("hairs_style2") };
        script.chopstick_btnsss = new[] { inactive("chopstick_btnsss0"), inactive("chopstick_btn"), inactive("perple_chopstick_btn") };
        GameManager.Instance.selected_hairs = hairstyle;
        host.SendMessage("Start");
    }

    /// <summary>Blank placeholder art, named after the array and the index.</summary>
    static Sprite[] sprites(string name) => Enumerable.Range(0, 6).Select(i => new Sprite { name = name + "_" + i }).ToArray();

    static GameObject inactive(string name)
    {
        var o = GameObject.Find(name) ?? new GameObject(name);
        o.SetActive(false);
        return o;
    }

    /// <summary>
    /// One line of input: an object with a button taps it, "wait seconds" runs the engine clock, and
    /// anything else is a message to the script, with the int that follows where there is one.
    /// </summary>
    public static void step(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var button = GameObject.Find(words[0])?.GetComponent<tk2dButton>();
        if (words[0] == "wait") Time.advance(float.Parse(words[1], CultureInfo.InvariantCulture));
        else if (button != null) { if (!button.tap()) Console.WriteLine(words[0] + " is locked"); }
        else GameObject.Find("makeover_braided_scene")?.SendMessage(words[0], words.Length > 1 ? int.Parse(words[1]) : null);
    }

    static string describe(GameObject o)
    {
        var sprite = o.GetComponent<SpriteRenderer>();
        var animator = o.GetComponent<Animator>();
        var button = o.GetComponent<tk2dButton>();
        var sound = o.GetComponent<AudioSource>();
        var particles = o.GetComponent<ParticleSystem>();
        return o.name + (o.activeSelf ? ": active" : ": inactive")
            + (sprite == null ? "" : ", sprite " + (sprite.enabled ? "shown " : "hidden ") + (sprite.sprite?.name ?? "none"))
            + (animator == null ? "" : ", animator " + (animator.enabled ? "on " : "off ") + animator.state)
            + (button == null ? "" : button.enabled ? ", button enabled" : ", button locked")
            + (sound == null ? "" : sound.isPlaying ? ", sound playing" : ", sound stopped")
            + (particles == null ? "" : particles.isPlaying ? ", particles playing" : ", particles stopped")
            + ", position " + o.transform.localPosition + ", scale " + o.transform.localScale;
    }

    static void Main(string[] args)
    {
        build(int.Parse(args[0]));
        for (string line; (line = Console.ReadLine()) != null;) step(line);
        foreach (var o in UnityEngine.Object.FindObjectsOfType<GameObject>(true)) Console.WriteLine(describe(o));
        Console.WriteLine("banner: " + ElneRexAds.banner_position);
        Console.WriteLine("btns: " + GameManager.Instance.btns);
        Console.WriteLine("lipstick colour: " + makeover_braided_scene.lipo?.name);
        Console.WriteLine("loaded level: " + Application.loadedLevelName + ", scene number " + LoadingScene.SceneNumber);
    }
}
