/*
 * Loads the scene named title when the button handler runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReturnTitle : MonoBehaviour
{
    public void OnClickTitleButton()
    {
        SceneManager.LoadScene("title");
    }
}
