/*
 * Plays menu music and interface sounds under saved settings. The Music key, default on, is read
 * at start. The Sound key is read on every sound, so a change applies at once.
 */
using UnityEngine;

public class Audio_Manager : MonoBehaviour
{
    public AudioSource music_Source, sound_Source;
    public AudioClip menuClick_Clip, menuBack_Clip, reward_Clip, music_Clip;

    private void Start()
    {
        // Set before SetMusic so Play starts this clip.
        music_Source.clip = music_Clip;
        SetMusic(PlayerPrefs.GetInt("Music", 1) == 1);
    }

    public void SetMusic(bool on)
    {
        if (on)
        {
            music_Source.Play();
        }
        else
        {
            music_Source.Stop();
        }
    }

    public void MenuClick() { PlaySound(menuClick_Clip); }

    public void MenuBack() { PlaySound(menuBack_Clip); }

    public void Reward() { PlaySound(reward_Clip); }

    private void PlaySound(AudioClip clip)
    {
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            sound_Source.PlayOneShot(clip);
        }
    }
}
