/*
 * Plays the clip at a given index as a one-shot through source, reached through the static
 * instance that Awake sets.
 */
using UnityEngine;

public class SoundFXCtrl : MonoBehaviour
{
    public static SoundFXCtrl instance;
    public AudioSource source;
    public AudioClip[] clips;

    void Awake()
    {
        instance = this;
    }

    public void PlaySound(int index, float volume)
    {
        source.PlayOneShot(clips[index], volume);
    }
}
