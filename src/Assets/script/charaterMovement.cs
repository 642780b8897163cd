/*
 * Spawns and moves the player characters for each round and switches between the play and
 * game-over panels. StartPos begins a round: it resets the GameTime countdown, lets Manager score
 * the last answer and pick a new question, and then spawns one character per remaining Live.
 * Update moves them each frame and starts a new round once no object tagged Player remains. On
 * Manager.die it shows game over and destroys them.
 */
using UnityEngine;


public class charaterMovement : MonoBehaviour
{
    public GameObject[] charGame = new GameObject[5]; 
    public GameObject[] OriCharGame = new GameObject[5];

    public float Speed = 2f;
    public AudioSource mati;
    public AudioSource gameplay;
    public GameObject GameOver;
    public GameObject playGame;
    public Vector3 startPos;
    GameObject clone;
    Manager mgr;
    GameObject gamePlay;
   
    int firs = 0;

    private void Awake()
    {
        GameOver.SetActive(false);
        playGame.SetActive(true);
        mgr = GetComponent<Manager>();
    }

    void StartPos()
    {
      
        charGame = new GameObject[5];
        float ystart = startPos.y;
        
        GameOver.SetActive(false);
        playGame.SetActive(true);
        gamePlay = GameObject.Find("GamePlay");
        gamePlay.GetComponent<GameTime>().setTime();
        // setQuestion runs before StartTheGame, so the previous answer is scored and Live reduced
        // before characters are counted.
        mgr.setQuestion();
        Manager.StartTheGame();

        for (int i = 0; i < Manager.Live; i++)
        {           
            charGame[i] = (GameObject)Instantiate(OriCharGame[i]);
            // Characters are stacked downward 1.5 units apart: with startPos.y at 2 they start at
            // 2, 0.5, -1 and so on.
            charGame[i].transform.position = new Vector3(startPos.x, ystart, 0);
            charGame[i].GetComponent<AudioSource>().Play();
            ystart -= 1.5f;
        }
    }

    void Movement()
    {
        for (int i = 0; i < Manager.Live; i++) {
            if (charGame[i] != null)
            {
                if (charGame[i].GetComponent<CollisionDitection>().GameMove)
                {
                    // Translate below works in local space, so an Angle of 90 turns the up
                    // direction to the left and -90 to the right.
                    charGame[i].transform.rotation = Quaternion.AngleAxis(Manager.Angle, Vector3.forward);
                }
                else
                {
                    charGame[i].transform.rotation = Quaternion.AngleAxis(0, Vector3.forward);
                }

                if (Manager.CanMove)
                {
                    charGame[i].transform.Translate(Vector3.up * Speed * Time.deltaTime);
                }
            }
        }
    }

    void Start () {
        Manager.Live = 5;
        StartPos();
        gameplay.Play();


    }
	
	void Update ()
    {
        Movement();

        clone = GameObject.FindWithTag("Player");

        if (clone ==null)
        {
            if (!Manager.die)
            {
                StartPos();
                Debug.Log("start");
            }
                
            else
            {
                // firs limits the music stop and game-over sound to a single time.
                if (firs <= 0)
                {
                    gameplay.Stop();
                    mati.Play();
                    firs = 1;
                }
                GameOver.SetActive(true);
                playGame.SetActive(false);
                
            }
        }

        

        if (Manager.die)
        {

            GameOver.SetActive(true);
            playGame.SetActive(false);

            if (firs <= 0)
            {
                gameplay.Stop();
                mati.Play();
                firs = 1;
            }

            for (int i = 0; i < Manager.Live; i++)
            {
                if (charGame[i] != null)
                {
                    Destroy(charGame[i]);
                }
            }
            Debug.Log("Mati");

        }
    }

   
}
