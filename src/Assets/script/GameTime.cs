using UnityEngine;
using UnityEngine.UI;

public class GameTime : MonoBehaviour {

    public Text xTime;
    float durasi;
   

    int count = 5; 
    public void setTime()
    {
        count = 5;
        durasi = 0;
    }

    private void Update()
    {
        if (!Manager.CanMove)
        {
            if (Time.time > durasi && count >= 0)
            {
                durasi = Time.time + 1;
                xTime.text = "" + count;
                count--;
            }
            else
            {
                Debug.Log("mati");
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
