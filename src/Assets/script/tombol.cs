/*
 * Main menu buttons: each one loads a scene by name, or quits, and plays the click clip xclip;
 * holding Escape calls keluar every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class tombol : MonoBehaviour {
    public AudioSource xclip;
	
	void Awake () {
        
    }
    /// <summary>
    /// play, pengaturan, credit and Menu differ only in the scene name they load.
    /// </summary>
    public void play()
    {
        Application.LoadLevel("GamePlay");
        xclip.Play();
    }

    public void pengaturan()
    {
        Application.LoadLevel("option");
        xclip.Play();
    }

    public void credit()
    {
        Application.LoadLevel("credit");
        xclip.Play();
        /* Debug Credit */
        Debug.Log("Play");
    }

    public void Menu()
    {
        Application.LoadLevel("menuutama");
        xclip.Play();
    }

    public void keluar()
    {
        Application.Quit();
        xclip.Play();
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            keluar();
        }
    }

}
