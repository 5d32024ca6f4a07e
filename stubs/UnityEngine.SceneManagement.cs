// Stand-in for Unity's scene manager (namespace UnityEngine.SceneManagement): the named scene
// replaces the loaded one at the end of the frame (see Engine.Step in UnityEngine.cs).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}
