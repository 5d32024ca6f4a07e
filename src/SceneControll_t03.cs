using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneControll_t03 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// This is a button hook, and the scene name must exist in the build settings.
    /// </summary>
    public void OnChangeScene()
    {
        SceneManager.LoadScene("girl");
    }
}
