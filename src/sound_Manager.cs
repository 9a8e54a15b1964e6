/*
 * Holds the game's sound-effect and music sources. Volumes live in static fields that
 * prefrences_Manager fills from PlayerPrefs during Awake, and Start copies them onto the effect
 * source, the music source and every source in Go. soundVolChange and musicVolChange also save the
 * new volume, while the SetByPrefrences variants only apply it.
 */
using UnityEngine;

public class sound_Manager : MonoBehaviour {

    public static float soundVol = 1;
    public static float musicVol = 1;
    [HideInInspector]
    public AudioListener audioListener;
    public static sound_Manager instance;
    public AudioSource audioSourceSound;
    public AudioSource audioSourceMusic;
    

    public AudioClip coinSound;
    public AudioClip startEngin;
    public AudioClip menuSound;
    public AudioClip gamePlaySound;



    /// <summary>
    /// Extra sources that follow the sound-effect volume, not the music volume.
    /// </summary>
    public AudioSource[] Go;
    

    void Awake()
    {
        instance = this;
       
       
      
    }

    void Start()
    {
        audioSourceSound.volume = soundVol;
        audioSourceMusic.volume = musicVol;

        foreach (AudioSource sound in Go)
        {
            sound.volume = soundVol;
        }
    }

    public void soundVolChange(float sound)
    {
        soundVol = sound;
        prefrences_Manager.instance.setSoundVol(soundVol);
        audioSourceSound.volume = soundVol;
        foreach (AudioSource sound_v in Go)
        {
            sound_v.volume = soundVol;
        }
    }

    public void musicVolChange(float music)
    {
        musicVol = music;
        prefrences_Manager.instance.setMusicVol(musicVol);
        audioSourceMusic.volume = musicVol;
    }

    public void soundVolSetByPrefrences(float sound)
    {
        soundVol = sound;
        audioSourceSound.volume = soundVol;
        foreach (AudioSource sound_v in Go)
        {
            sound_v.volume = soundVol;
        }
    }

    public void musicVolSetByPrefrences(float music)
    {
        musicVol = music;
       
        audioSourceMusic.volume = musicVol;
     
    }

    public float getSoundVol()
    {
        return soundVol;
    }
    public float getMusicVol()
    {
        return musicVol;
    }


    public void coinSound_play()
    {
        // PlayOneShot lets effects overlap without replacing the clip on the shared source.
        audioSourceSound.PlayOneShot(coinSound);
    }
    public void startEnginSound_play()
    {
        audioSourceSound.PlayOneShot(startEngin);
    }
    public void gamePlay_Music_Play()
    {
        // Swapping the clip and calling Play restarts the music from its beginning each time.
        audioSourceMusic.clip = gamePlaySound;
        audioSourceMusic.Play();
    }
    public void mainMenu_Music_Play()
    {
        audioSourceMusic.clip = menuSound;
        audioSourceMusic.Play();
    }

}
