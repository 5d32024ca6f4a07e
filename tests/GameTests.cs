// The jobs of the scripts, through the example's scenes and the engine stand-in's frame loop, then
// the rules that they rest on.
using System;
using System.Linq;
using System.Reflection;
using Leap;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test drives the static Engine, Controller and Input, so each one first loads a scene or
/// clears the record, and tests are not run in parallel.
/// </summary>
public class GameTests
{
    static void Load(string scene)
    {
        Scenes.Register();
        // The device inputs are cleared so that a hand or key left over from another test doesn't
        // count in the new scene.
        Controller.InView = null;
        Input.Held = null;
        SceneManager.LoadScene(scene);
        // This Step performs the load. The new objects' Start runs only on the next Step, and
        // clearing the record leaves only what follows.
        Engine.Step();
        Engine.Recorded.Clear();
    }

    static void Run(double seconds)
    {
        // This uses the same frame rule as the example: 2.52 seconds is 126 frames of 0.02.
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Engine.Step();
    }

    /// <summary>The device sees a hand with that many fingers extended (none: null) for that long; the record starts anew.</summary>
    static void Hold(int? fingers, double seconds)
    {
        // Clearing first means Saw sees only what happened during this hold.
        Engine.Recorded.Clear();
        Controller.InView = fingers == null ? null : new Hand(fingers.Value);
        Run(seconds);
    }

    static bool Saw(string entry) => Engine.Recorded.Contains(entry);

    /// <summary>
    /// This throws if the loaded scene has no object named Slider.
    /// </summary>
    static float Gauge => GameObject.Find("Slider").GetComponent<Slider>().value;

    static Vector3 Position(string name) => GameObject.Find(name).transform.position;

    static void Fires(int fingers, string trigger, float gauge)
    {
        // 2.52 seconds is 126 frames, one past the 125 that a pose must be held before it fires
        // (see the test that checks this).
        Hold(fingers, 2.52);
        Assert.True(Saw("Character: trigger " + trigger), trigger);
        Assert.Equal(gauge, Gauge);
    }

    static void Opens(Action click, string scene)
    {
        click();
        Engine.Step();
        // A scene load is recorded last in its Step, so the final entry must be the load.
        Assert.Equal("scene loaded: " + scene, Engine.Recorded.Last());
    }

    /// <summary>The scene loads that many seconds from now, not a frame before.</summary>
    static void LoadsAfter(double seconds, string scene)
    {
        // For 3 seconds this runs 149 frames with no load, then 2 more frames that must contain
        // it.
        Run(seconds - 0.02);
        Assert.DoesNotContain(Engine.Recorded, e => e.StartsWith("scene loaded"));
        Run(0.04);
        Assert.True(Saw("scene loaded: " + scene));
    }

    [Fact]
    public void StartUpSetsTheWindowAndLoadsTitle()
    {
        Engine.Recorded.Clear();
        Scenes.Start();
        Engine.Step();
        // Exactly two entries, in order: the initializer's window setting, then the load of the
        // title scene.
        Assert.Equal(new[] { "resolution 1200x900 windowed 60 Hz", "scene loaded: title" }, Engine.Recorded);
    }

    [Fact]
    public void TitleButtonsOpenTheCharacterScenesAndButtonTitleReturns()
    {
        Load("title");
        Opens(() => GameObject.Find("Button_lannevo").GetComponent<SceneControll_t01>().OnChangeScene(), "scene_lannevo");
        Opens(() => GameObject.Find("Button_title").GetComponent<ReturnTitle>().OnClickTitleButton(), "title");
        Opens(() => GameObject.Find("Button_t20").GetComponent<SceneControll_t02>().OnChangeScene(), "Main_t20");
        // The girl button is on the title scene, so the test loads it again after leaving title
        // for Main_t20.
        Load("title");
        Opens(() => GameObject.Find("Button_girl").GetComponent<SceneControll_t03>().OnChangeScene(), "girl");
    }

    [Fact]
    public void HoverScalesTheButtonUpAndBack()
    {
        Load("title");
        var button = GameObject.Find("Button_t20");
        button.GetComponent<FocusAnimator>().OnPointerEnter(new PointerEventData());
        // After 0.2 seconds (10 frames) x and y must be 1.1 and z untouched; exit must bring them
        // back to 1.
        Run(0.2);
        Assert.Equal(1.1f, button.transform.localScale.x, 3);
        Assert.Equal(1.1f, button.transform.localScale.y, 3);
        Assert.Equal(1f, button.transform.localScale.z, 3);
        button.GetComponent<FocusAnimator>().OnPointerExit(new PointerEventData());
        Run(0.2);
        Assert.Equal(1f, button.transform.localScale.x, 3);
        Assert.Equal(1f, button.transform.localScale.y, 3);
    }

    [Fact]
    public void MainT20PosesMoveTheGauge()
    {
        Load("Main_t20");
        // The same 126-frame hold also records the StateChange sound and the return3 trigger.
        Fires(5, "change", 10);
        Assert.True(Saw("Character: sound StateChange.sound1"));
        Assert.True(Saw("Character: trigger return3"));
        Fires(1, "change4", 0);
        Fires(3, "change3", 10);
        Fires(2, "change2", 10);
    }

    [Fact]
    public void SpecialMotionT23ZoomsPlaysAndReturnsAtFiveAndAHalfSeconds()
    {
        Load("Main_t23_specialMotion用");
        var camera = GameObject.Find("Main Camera").GetComponent<Camera>();
        // 50 frames in, the trigger has fired and the camera has started closing in. After 99
        // frames there is no sound; by frame 101 there is, with the size at 4.65.
        Run(1);
        Assert.True(Saw("Character: trigger change5"));
        Assert.InRange(camera.orthographicSize, 4.8f, 4.85f);
        Run(0.98);
        Assert.False(Saw("Character: sound StateChange5.sound1"));
        Run(0.04);
        Assert.True(Saw("Character: sound StateChange5.sound1"));
        Assert.Equal(4.65f, camera.orthographicSize, 3);
        LoadsAfter(3.5, "Main_t20");
    }

    [Fact]
    public void LannevoPosesMoveTheGauge()
    {
        Load("scene_lannevo");
        Fires(5, "change", 10);
        Fires(3, "change3", 20);
        Fires(1, "change4", 30);
        Fires(2, "change2", 10);
    }

    [Fact]
    public void SpecialMotionLannevoPlaysBothSoundsAndReturnsAtFiveSeconds()
    {
        Load("SpecialMotion_lannevo");
        Run(1.98);
        // After 99 frames the only entry is the trigger: both sounds come later.
        Assert.Equal(new[] { "Character: trigger change5" }, Engine.Recorded);
        Run(0.04);
        Assert.True(Saw("Character: sound StateChange5_lannevo.sound1"));
        Assert.True(Saw("Character: sound Specialsound.audioClip1"));
        LoadsAfter(3, "scene_lannevo");
    }

    [Fact]
    public void GirlPosesMoveTheGauge()
    {
        Load("girl");
        Fires(5, "change", 10);
        Fires(2, "walkchange", 20);
        Fires(1, "checkchange", 30);
        Fires(4, "angrychange", 10);
    }

    [Fact]
    public void SpecialMotionCyvinorMovesCameraAndCharacterAndReturnsAtTenSeconds()
    {
        Load("Special_motion_cyvinor");
        // By frame 101 the camera has moved near x = 1. The character stays at 0 until the frames
        // from 359 to 361, when it jumps to (-3.5, -1.8, 0).
        Run(2.02);
        Assert.True(Saw("Character: trigger specialchange"));
        Assert.InRange(Position("Main Camera").x, 0.9f, 1.1f);
        Run(5.16);
        Assert.True(Position("Main Camera").x < 0f);
        Assert.Equal(0f, Position("Character").x);
        Run(0.04);
        Assert.Equal(new Vector3(-3.5f, -1.8f, 0f), Position("Character"));
        LoadsAfter(2.8, "girl");
    }

    [Fact]
    public void HandRspReadsFingerCountsAndKeepsItsValueWithNoHand()
    {
        Load("scene_lannevo");
        var reader = GameObject.Find("Hand").GetComponent<HandRSP>();
        // Each pair is a finger count and the expected reading: 0 gives Rock, 1 and 3 give
        // Scissors, and 4 gives Paper.
        foreach (var (fingers, rsp) in new[] { (0, HandRSP.RSP.Rock), (1, HandRSP.RSP.Scissors), (3, HandRSP.RSP.Scissors), (4, HandRSP.RSP.Paper) })
        {
            Hold(fingers, 0.02);
            Assert.Equal(rsp, reader.rsp);
        }
        // A frame with no hand leaves the last reading, here Paper, in place.
        Hold(null, 0.02);
        Assert.Equal(HandRSP.RSP.Paper, reader.rsp);
    }

    [Fact]
    public void MotionPlayerPlaysTheClipItIsGivenAndNothingWithout()
    {
        Load("scene_lannevo");
        // One frame lets Start run on the freshly loaded objects before the player is used.
        Run(0.02);
        var player = GameObject.Find("Character").GetComponent<MotionPlayer>();
        player.PlayMotion(new AnimationClip { name = "wave" });
        // A null clip must record nothing, so the record holds only the wave motion.
        player.PlayMotion(null);
        Assert.Equal(new[] { "Character: motion wave" }, Engine.Recorded);
    }

    [Fact]
    public void EachArrowKeyPlaysItsOwnClipOncePerPress()
    {
        Load("Main_t20");
        var keys = new[] { KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.DownArrow };
        for (int i = 0; i < keys.Length; i++)
        {
            Engine.Recorded.Clear();
            Input.Held = keys[i];
            // The key is held for 5 frames, but GetKeyDown is true only on the first, so exactly
            // one sound is expected. Switching keys counts as a new press.
            Run(0.1);
            Assert.Equal($"Character: sound SEPlayer.sound{i + 1}", Engine.Recorded.Single(e => e.Contains("sound")));
        }
    }

    [Fact]
    public void LaughAnimationEventPlaysTheFirstClip()
    {
        Load("Main_t20");
        var laugh = GameObject.Find("Character").GetComponent<LaughSEPlayer>();
        // PlayLaughSE is non-public, so it is called by reflection, as an animation event would
        // call it.
        typeof(LaughSEPlayer).GetMethod("PlayLaughSE", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(laugh, null);
        Assert.Equal(new[] { "Character: sound LaughSEPlayer.clips" }, Engine.Recorded);
    }

    [Fact]
    public void CameraZoomStepsInAndBack()
    {
        Load("girl");
        Run(0.02);
        var camera = GameObject.Find("Main Camera");
        camera.GetComponent<CameraZoom_i>().zoomIn();
        // One zoomIn call takes the size from 5 to 4.9965, and zoomReset puts it back to 5.
        Assert.Equal(4.9965f, camera.GetComponent<Camera>().orthographicSize, 4);
        camera.GetComponent<CameraZoom_i>().zoomReset();
        Assert.Equal(5f, camera.GetComponent<Camera>().orthographicSize, 4);
    }

    [Theory]
    [InlineData("Main_t20", 60, "Main_t23_specialMotion用")]
    [InlineData("scene_lannevo", 60, "SpecialMotion_lannevo")]
    [InlineData("girl", 100, "Special_motion_cyvinor")]
    public void FullGaugeGoesToZeroAndLoadsTheSpecialSceneThreeSecondsLater(string scene, int max, string special)
    {
        Load(scene);
        // The integer division comes first: 60 / 10 * 2.52 gives 15.12 seconds, or six fires, and
        // 100 gives 25.2 seconds, or ten fires, each adding 10.
        Hold(5, max / 10 * 2.52);
        Assert.True(Saw("Slider: value " + max));
        Assert.Equal(0f, Gauge);
        // The hand is removed so that no further pose counts during the three-second wait.
        Controller.InView = null;
        LoadsAfter(3, special);
    }

    [Fact]
    public void APoseFiresOnlyWhenHeldOverTwoAndAHalfSecondsAndAgainWhenHeldOn()
    {
        Load("Main_t20");
        // 125 frames do not fire, the 126th does, and holding on starts the count again: 125 more
        // frames don't fire, and the next one does.
        Hold(5, 2.5);
        Assert.False(Saw("Character: trigger change"));
        Hold(5, 0.02);
        Assert.True(Saw("Character: trigger change"));
        Hold(5, 2.5);
        Assert.False(Saw("Character: trigger change"));
        Hold(5, 0.02);
        Assert.True(Saw("Character: trigger change"));
    }

    [Theory]
    [InlineData("Main_t20")]
    [InlineData("scene_lannevo")]
    public void AnotherPoseRestartsTheHold(string scene)
    {
        Load(scene);
        // Switching pose restarts the count, so 5 is held only 1.5 seconds after the switch. Pose
        // 2 then fires only once its unbroken hold passes 2.5 seconds (1.1 + 1.5).
        Hold(5, 1.5);
        Hold(2, 1.5);
        Hold(5, 1.5);
        Assert.False(Saw("Character: trigger change"));
        Hold(2, 1.1);
        Assert.False(Saw("Character: trigger change2"));
        Hold(2, 1.5);
        Assert.True(Saw("Character: trigger change2"));
    }

    [Fact]
    public void AFrameWithNoHandLeavesTheHoldAsItIs()
    {
        Load("Main_t20");
        Hold(5, 1.5);
        // The count is not reset while no hand is seen: 1.5 seconds before the gap and 1.1 seconds
        // after it reach 2.6, and the pose fires.
        Hold(null, 1);
        Hold(5, 1.1);
        Assert.True(Saw("Character: trigger change"));
    }
}
