/*
 * Loads menuutama once Time.time, counted from app start, passes 3.5 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class splash : MonoBehaviour {

    float nextTime = 0;
    public SpriteRenderer spRender;

	
	void Start () {
        nextTime += 3.5f;
    }
	
	
	void Update () {
        if(Time.time > nextTime)
        {
            Application.LoadLevel("menuutama");
        }
        
	}
}
