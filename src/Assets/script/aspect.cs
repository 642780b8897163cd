/*
 * Sets the main camera's aspect ratio to width / height on start.
 */
using UnityEngine;

public class aspect : MonoBehaviour {

    public float width;
    public float height;


    void Start () {
        /* Ratio Default*/
        Camera.main.aspect = width / height;
    }
	
	
	void Update () {
		
	}
}
