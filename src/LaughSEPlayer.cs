/*
 * Plays the first assigned clip once through the required AudioSource; clips needs at least one
 * entry.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class LaughSEPlayer : MonoBehaviour
{
    
    AudioSource audioSource;

    [SerializeField]
    AudioClip[] clips;

    protected AudioSource source;

    void PlayLaughSE()
    {
        audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(clips[0]);
    }
}
