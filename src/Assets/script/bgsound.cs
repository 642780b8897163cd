/*
 * Starts the background music on load unless the soundisOn preference is stored as 0.
 */
using UnityEngine;

public class bgsound : MonoBehaviour {

    public AudioSource audioSource;


    void Start () {
        if (PlayerPrefs.GetInt("soundisOn", 1) == 1)
        {
            audioSource.Play();
        }
    }
	
	
	void Update () {
		
	}
     
}
