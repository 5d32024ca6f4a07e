using UnityEngine;
using UnityEngine.SceneManagement;

public class Specialsound : MonoBehaviour
{
    public AudioClip audioClip1;
    private AudioSource audioSource;

    void OnSound()
    {
        audioSource.PlayOneShot(audioClip1);
    }
    // Start is called before the first frame update
    void Start()
    {
        audioSource = gameObject.GetComponent<AudioSource>();
        // Plays the clip once, 2 seconds after the scene starts.
        Invoke("OnSound", 2.0f);
    }
}
