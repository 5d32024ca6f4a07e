// The seven scenes that the scripts load by name, as objects with components (Unity's part: no
// scene files), and the start-up that Unity does before the first frame.
using System;
using System.Linq;
using System.Reflection;
using Live2D.Cubism.Framework.Motion;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>Registers the scenes, runs the [RuntimeInitializeOnLoadMethod] methods, loads title.</summary>
    public static void Start()
    {
        // The scene table must be filled before any initializer runs or LoadScene names a scene.
        Register();
        var flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        // The scan is limited to the assembly that holds GameInitial. Each static method marked
        // with the attribute is called with no arguments, before the title scene is even queued.
        foreach (var method in typeof(GameInitial).Assembly.GetTypes().SelectMany(t => t.GetMethods(flags))
                     .Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))))
        {
            method.Invoke(null, null);
        }
        // This only queues the scene. The load happens at the end of the host's next Engine.Step,
        // after anything that the initializers recorded.
        SceneManager.LoadScene("title");
    }

    /// <summary>
    /// Register only fills the dictionary, so running it again replaces the same keys; the tests
    /// call it before every load.
    /// </summary>
    public static void Register()
    {
        // Each builder runs when Engine.Step loads its scene, after the object list has been
        // cleared. The scripts and tests find objects by these exact names.
        Engine.Scenes["title"] = () =>
        {
            Object("Button_lannevo", typeof(SceneControll_t01), typeof(FocusAnimator));
            Object("Button_t20", typeof(SceneControll_t02), typeof(FocusAnimator));
            Object("Button_girl", typeof(SceneControll_t03), typeof(FocusAnimator));
        };
        Engine.Scenes["Main_t20"] = () =>
        {
            // Engine.Step calls behaviours in the order their components were added, so within one
            // frame Start and Update run in the order listed here.
            Object("Character", typeof(Animator), typeof(AudioSource), typeof(StateChange), typeof(StateChange2),
                typeof(StateChange3), typeof(StateChange4), typeof(SEPlayer), typeof(LaughSEPlayer));
            Object("Slider", typeof(Slider), typeof(SliderControll_t01));
            Object("Button_title", typeof(ReturnTitle), typeof(FocusAnimator));
        };
        // The key must match the string passed to LoadScene exactly, character for character.
        Engine.Scenes["Main_t23_specialMotion用"] = () =>
        {
            Object("Character", typeof(Animator), typeof(AudioSource), typeof(StateChange5));
            Object("Main Camera", typeof(Camera), typeof(CameraZoom));
        };
        Engine.Scenes["scene_lannevo"] = () =>
        {
            Object("Character", typeof(Animator), typeof(AudioSource), typeof(StateChange_lannevo),
                typeof(StateChange2_lannevo), typeof(StateChange3_lannevo), typeof(StateChange4_lannevo),
                typeof(CubismMotionController), typeof(MotionPlayer));
            Object("Hand", typeof(HandRSP));
            Object("Slider", typeof(Slider), typeof(SliderControll_lannevo));
            Object("Button_title", typeof(ReturnTitle), typeof(FocusAnimator));
        };
        Engine.Scenes["SpecialMotion_lannevo"] = () =>
        {
            Object("Character", typeof(Animator), typeof(AudioSource), typeof(StateChange5_lannevo), typeof(Specialsound));
        };
        Engine.Scenes["girl"] = () =>
        {
            Object("Character", typeof(Animator), typeof(AudioSource), typeof(StateChange_i1), typeof(StateChange_i2),
                typeof(StateChange_i3), typeof(StateChange_i4));
            Object("Slider", typeof(Slider), typeof(SliderControll_i));
            Object("Main Camera", typeof(Camera), typeof(CameraZoom_i));
            Object("Button_title", typeof(ReturnTitle), typeof(FocusAnimator));
        };
        Engine.Scenes["Special_motion_cyvinor"] = () =>
        {
            Object("Character", typeof(Animator), typeof(AudioSource), typeof(StateChange_i5), typeof(move));
            Object("Main Camera", typeof(Camera), typeof(CameraZoom_i1));
        };
    }

    /// <summary>An object with these components, each AudioClip field filled as the inspector would, with a placeholder named Script.field.</summary>
    static void Object(string name, params Type[] componentTypes)
    {
        var gameObject = new GameObject(name);
        foreach (var type in componentTypes)
        {
            var component = gameObject.AddComponent(type);
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // The name is Script.field, so field sound1 of SEPlayer gives "SEPlayer.sound1",
                // which is what a played clip records: "Character: sound SEPlayer.sound1".
                var clip = new AudioClip { name = type.Name + "." + field.Name };
                if (field.FieldType == typeof(AudioClip)) field.SetValue(component, clip);
                // An array field gets one element, so a script that plays the first clip of its
                // array records that single name.
                if (field.FieldType == typeof(AudioClip[])) field.SetValue(component, new[] { clip });
            }
        }
    }
}
