/*
 * Counts down from 5 once a second while Manager.CanMove is false, and sets Manager.die when the
 * count runs out; setTime rearms it for a new round.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTime : MonoBehaviour {

    public Text xTime;
    float nextTime;
   

    int count = 5; 
    public void setTime()
    {
        count = 5;
        nextTime = 0;
    }

    private void Update()
    {
        if (!Manager.CanMove)
        {
            if (Time.time > nextTime && count >= 0)
            {
                nextTime = Time.time + 1;
                xTime.text = "" + count;
                count--;
            }
            else
            {
                Debug.Log("mati");
                // In the frames after 1 is shown, count is already 0, so die is set before 0 is
                // displayed.
                if (count <= 0)
                {
                    Manager.die = true;
                }
                
            }
        }
        else
        {
            xTime.text = "0";
        }

    }
}
