/*
 * Sets a 1200x900 windowed resolution at 60 Hz once at startup.
 */
using UnityEngine;
public class GameInitial{
    [RuntimeInitializeOnLoadMethod]
    static void OnRuntimeMethodLoad()
    {
        Screen.SetResolution(1200, 900, false, 60);
    }
}
