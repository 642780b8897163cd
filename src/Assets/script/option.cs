/*
 * Settings screen sound toggle: it shows the stored soundisOn preference (default 1, on) in the
 * button sprite and in soundManager.soundGame. btn_sound flips the setting, saves it and stops or
 * restarts audioSource.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class option : MonoBehaviour {

    public Image imageSound;
    public Sprite soundOn, soundOff;
    public AudioSource audioSource;

    private int soundIsOn;
   

    // Use this for initialization
    void Start()
    {
        // soundIsOn caches the preference so btn_sound can flip it without reading PlayerPrefs.
        soundIsOn = PlayerPrefs.GetInt("soundisOn", 1);
        if (soundIsOn == 1)
        {
            imageSound.sprite = soundOn;
            soundManager.soundGame = true;
        }
        else
        {
            imageSound.sprite = soundOff;
            soundManager.soundGame = false;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void btn_sound()
    {
        if (soundIsOn == 1)
        {
            imageSound.sprite = soundOff;
            soundIsOn = 0;
            PlayerPrefs.SetInt("soundisOn", 0);
            soundManager.soundGame = false;
        }
        else
        {
            imageSound.sprite = soundOn;
            soundIsOn = 1;
            PlayerPrefs.SetInt("soundisOn", 1);
            soundManager.soundGame = true;
        }

        // Reads back the value just stored, so the audio follows the new setting.
        if (PlayerPrefs.GetInt("soundisOn", 1) == 0)
        {
            audioSource.Stop();
        }
        else
        {
            audioSource.Play();
        }
    }
}
