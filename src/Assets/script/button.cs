/*
 * Game-over buttons: restart flags Manager.restart and reloads GamePlay, while Menu loads scene 1
 * and clears Manager.die, as does holding Escape.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class button : MonoBehaviour {



    public void restart()
    {
        Manager.restart = true;
        Application.LoadLevel("GamePlay");
    }

    public void Menu()
    {
        Application.LoadLevel(1);
        Manager.die = false;
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Menu();
        }
    }
}
