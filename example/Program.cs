// The start: does Unity's part for the scripts of src/ on the stand-ins of stubs/. It loads the
// scenes, runs the frame loop and feeds the devices from commands typed on standard input (README),
// and prints what the engine stand-in recorded, one line a frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Leap;
using UnityEngine;
using UnityEngine.EventSystems;

// Invariant culture makes the seconds in "wait 1.5" parse with a dot and makes the times printed
// by Report use one, whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// printed is how many Engine.Recorded entries have already been reported. repeats and lastLine
// fold a run of identical frames into one line and a count.
int printed = 0, repeats = 0;
string lastLine = null;

Scenes.Start();
// Start only queues the title scene, so this first Step loads it, and the first report shows the
// start-up records with the scene load.
Engine.Step();
Report();

string input;
while ((input = Console.ReadLine()) != null)
{
    var line = input.Trim();
    // The first word picks the command and the rest is its argument: "send Button_t20:
    // OnPointerEnter" gives word "send" and rest "Button_t20: OnPointerEnter".
    var word = line.Split(' ')[0];
    var rest = line.Substring(word.Length).Trim();
    try
    {
        switch (word)
        {
            // A command whose when-guard fails falls to default and prints "can't read". The frame
            // count is round(seconds / 0.02), so "wait 1" runs 50 frames and reports after each
            // one.
            case "wait" when double.TryParse(rest, out var seconds):
                for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
                {
                    Engine.Step();
                    Report();
                }
                break;
            case "hand" when rest == "none":
                Controller.InView = null;
                break;
            // 0 to 5 matches the five fingers that the Hand constructor builds, so "hand 6" is not
            // read.
            case "hand" when int.TryParse(rest, out var extended) && extended >= 0 && extended <= 5:
                Controller.InView = new Hand(extended);
                break;
            case "key" when rest == "none":
                Input.Held = null;
                break;
            case "key" when Enum.TryParse<KeyCode>(rest, out var key):
                Input.Held = key;
                break;
            case "send":
                Send(rest);
                break;
            case "show":
                Show(rest);
                break;
            // A blank line does nothing, but it still reaches Report below.
            case "":
                break;
            default:
                Console.WriteLine("can't read: " + line);
                break;
        }
    }
    catch (Exception e)
    {
        // Reflection's Invoke wraps a script's exception, so the inner message is the one shown.
        Console.WriteLine("error: " + (e.InnerException ?? e).Message);
    }
    // Report picks up entries that a command recorded without a frame, such as a sound played by
    // send. EndRun then closes any fold, so the next frame prints in full.
    Report();
    EndRun();
}

// Prints what was recorded since the last report; a frame alike to the last line is only counted.
void Report()
{
    var entries = Engine.Recorded.Skip(printed).ToList();
    printed = Engine.Recorded.Count;
    var line = string.Join("; ", entries);
    // Frames A, A, A print A once and are then counted. A frame with nothing recorded is never
    // counted.
    if (entries.Count > 0 && line == lastLine)
    {
        repeats++;
        return;
    }
    // A different or empty frame ends the fold, printing "(the same for 2 more frames)" for the
    // example above.
    EndRun();
    if (entries.Count == 0) return;
    Console.WriteLine($"{Engine.Now:F2}s {line}");
    lastLine = line;
}

void EndRun()
{
    if (repeats > 0) Console.WriteLine($"       (the same for {repeats} more frames)");
    repeats = 0;
    lastLine = null;
}

// What a button's onClick, the pointer or an animation event does: calls the method on the object's components.
void Send(string rest)
{
    var colon = rest.IndexOf(':');
    // The text before the colon names the object; the words after it are the method and an
    // optional argument.
    var words = rest.Substring(colon + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (colon < 0 || words.Length == 0)
    {
        Console.WriteLine("send OBJECT: METHOD [ARG]");
        return;
    }
    var gameObject = Find(rest.Substring(0, colon));
    if (gameObject == null) return;
    var called = false;
    foreach (var component in gameObject.GetComponents<Component>())
    {
        // Every component with a method of that name is called, public or not.
        var method = component.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method == null) continue;
        // "send Character: PlayMotion wave" passes an AnimationClip named "wave". Any other
        // parameter type gets null.
        var args = method.GetParameters().Select(p =>
            p.ParameterType == typeof(PointerEventData) ? new PointerEventData()
            : p.ParameterType == typeof(AnimationClip) && words.Length > 1 ? new AnimationClip { name = words[1] }
            : (object)null);
        method.Invoke(component, args.ToArray());
        called = true;
    }
    if (!called) Console.WriteLine($"{gameObject.name} has no method {words[0]}");
}

void Show(string name)
{
    var gameObject = Find(name);
    if (gameObject == null) return;
    Console.WriteLine($"{gameObject.name}: position {gameObject.transform.position}, localScale {gameObject.transform.localScale}");
    // DeclaredOnly leaves out inherited members such as gameObject and transform. Transform is
    // skipped because position and scale are already printed above.
    var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
    foreach (var component in gameObject.GetComponents<Component>().Where(c => !(c is Transform)))
    {
        var type = component.GetType();
        var values = type.GetFields(flags).Select(f => $"{f.Name} {f.GetValue(component)}")
            .Concat(type.GetProperties(flags).Select(p => $"{p.Name} {p.GetValue(component)}"));
        Console.WriteLine($"  {type.Name}: {string.Join(", ", values)}");
    }
}

GameObject Find(string name)
{
    // Trimming lets "send Button_t20 : X" find the object. The search covers the loaded scene
    // only, and it returns the first object with that exact name.
    var gameObject = GameObject.Find(name.Trim());
    if (gameObject == null) Console.WriteLine($"no object named {name.Trim()} in this scene");
    return gameObject;
}
