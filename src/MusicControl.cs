using UnityEngine;

/// <summary>
/// Plays the clips in order and loops back to the first.
/// </summary>
public class MusicControl : MonoBehaviour
{
    
    public AudioClip[] music;
    private AudioSource audioSource;
    int clipIndex = 0;
    // Start is called before the first frame update
    void Start()
    {
        
        audioSource = transform.GetChild(0).GetComponent<AudioSource>();
        // music must hold at least one clip, or this index throws.
        audioSource.clip = music[clipIndex];
        audioSource.Play();

    }

    // Update is called once per frame
    void Update()
    {
        // isPlaying is also false while the audio is paused, so this would skip to the next clip.
        if (!audioSource.isPlaying)
        {
            clipIndex = clipIndex + 1;
            if (clipIndex == music.Length)
            {
                clipIndex = 0;
            }

            audioSource.clip = music[clipIndex];
            audioSource.Play();
        }
    }
}
