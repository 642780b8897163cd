/*
 * Handles collisions of one character by the other object's tag: Stop lets it turn by
 * Manager.Angle, Batas straightens it, and Finis removes it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CollisionDitection : MonoBehaviour {
    public bool GameMove;
    public int PlayerValue;
	
	void Start () {
        
    }
	
	void Update () {
    }
    private void OnCollisionEnter2D(Collision2D col)
    {
        
       
        if (col.gameObject.tag == "Stop")
        {
            // Only a hit while move is 0 halts all movement and starts the countdown; later hits
            // just set GameMove.
            if (Manager.move <= 0)
            {
                Manager.move = 1;
                Manager.CanMove = false;
            }
                         
           
                GameMove = true;
            
            
        }
        if (col.gameObject.tag == "Batas")
        {
            GameMove = false;
           
        }

        if (col.gameObject.tag == "Finis")
        {
            Destroy(this.gameObject);
        }
     
    }
   
}
