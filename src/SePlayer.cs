using UnityEngine;

/// <summary>
/// Each arrow key plays its own clip from the AudioSource on this object.
/// </summary>
public class SEPlayer : MonoBehaviour
{
    public AudioClip sound1;
    public AudioClip sound2;
    public AudioClip sound3;
    public AudioClip sound4;
    AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        // AudioSourceコンポーネントを取得し、変数に格納
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // 左キーが押されたら
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            // 指定したAudioClipを鳴らします
            audioSource.PlayOneShot(sound1);
        }
        // 右キーが押されたら
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            audioSource.PlayOneShot(sound2);
        }
        // 上キーが押されたら
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            audioSource.PlayOneShot(sound3);
        }
        // 下キーが押されたら
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            audioSource.PlayOneShot(sound4);
        }
    }
}
