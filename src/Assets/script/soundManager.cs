using UnityEngine;

public class soundManager : MonoBehaviour {

    public static bool soundGame;
    // Use this for initialization
    void Start()
    {
        // The object survives scene loads; soundGame is static, so its value persists either way.
        DontDestroyOnLoad(this);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
