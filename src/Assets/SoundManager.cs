/*
 * Keeps one background-music player: the first instance claims Instance, Start plays the
 * serialized clip, and every frame the pitch follows Time.timeScale so music speeds up and slows
 * down with the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
    [SerializeField]
    AudioSource _bgmAudioSource;
    [SerializeField]
    AudioClip audioClip1;
    public static SoundManager Instance;

    void Awake()
    {
        if (Instance != null && Instance != this)
        {
            // Destroys only this component, not its GameObject, so a duplicate's other components
            // remain.
            Destroy(this);
            return;
        }

        Instance = this;
    }

    void Start()
    {
        PlayMusic(audioClip1);
    }

    void Update()
    {
        _bgmAudioSource.pitch = Time.timeScale;

        Debug.Log(_bgmAudioSource.time);
    }

    void PreloadAudioFile(AudioClip audioClip)
    {
        audioClip.LoadAudioData();
    }

    public void PlayMusic(AudioClip clip)
    {
        if (_bgmAudioSource != null)
        {
            _bgmAudioSource.clip = clip;
            _bgmAudioSource.Play();
            return;
        }
         
        Debug.LogWarning("No audiosource for bgm");
    }
}
