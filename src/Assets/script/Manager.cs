/*
 * Runs the question side of the game: it picks a random question, reads a left or right answer
 * from the arrow keys or a swipe, and judges it against jawaban. Its static fields hold round
 * state that other scripts read and write. move is 0 while running, 1 when halted at a Stop marker
 * and 2 once an answer is given. setQuestion is called at each round start and scores the previous
 * round's verdict.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Manager : MonoBehaviour
{

    public Text QuestionBox;
    public Image ImageBox;
    public AudioSource benar;
    public AudioSource salah;
    public Sprite[] image;
    public string[] pertanyaan;
    public int[] jawaban;

    public static bool finish = false;
    public static int Live = 5;
    public static int move = 0;
    public static Vector3 direction;
    public static float Angle;
    public static bool CanMove = true;
    public static bool die;
    public static bool restart;

    private int jawabanplayer;
    private Touch _touch = new Touch();
    /// <summary>
    /// Verdict of the last judged answer; null until the first one, so the first setQuestion plays
    /// no sound and changes no score.
    /// </summary>
    private bool? Benar;
    private int i;
    private bool CanSwipe = false;
    /// <summary>
    /// Index of the previous question, -1 before any, used to avoid asking the same one twice in a
    /// row.
    /// </summary>
    private int isebelum = -1;

    private scoreManager sm;

   
    public void setQuestion()
    {
        jawabanplayer = -1;    
        

        // pertanyaan, image and jawaban are read with the same index, so image and jawaban need at
        // least as many entries as pertanyaan.
        i = Random.Range(0, pertanyaan.Length);

        while (i == isebelum && pertanyaan.Length > 1)
        {
            i = Random.Range(0, pertanyaan.Length);

            // Redraws are shifted by Length % i and clamped: with 5 questions and a redraw of 3, i
            // becomes 3 + 2 = 5, which is clamped to 4.
            if (i > 0)
            {
                i = i + (pertanyaan.Length % i);
            }
            if (i >= pertanyaan.Length)
            {
                i = pertanyaan.Length - 1;
            }

        }
        isebelum = i;
        QuestionBox.text = pertanyaan[i];

        if(image[i]!=null)
        {
            ImageBox.gameObject.SetActive(true);
            ImageBox.sprite = image[i];
        }
        else
        {
            ImageBox.gameObject.SetActive(false);
        }


        // Applies the previous round's verdict: a wrong answer costs one Live, and a wrong answer
        // with Live already at 0 sets die.
        if (Benar == false)
        {
            salah.Play();
            if (Live >= 1)
            {
                Live--;
            }
            else
            {
                die = true;

            }
        }
        else if (Benar == true)
        {
            benar.Play();
            sm._score += 1;
        }

    }

    void getTheTruth(int pA)
    {

        // Runs every frame but only judges once an answer has set move to 2; the verdict is
        // rewritten each frame until the next round.
        if (move >= 2)
        {
            Debug.Log(pA + "==" + GetTrueAnswer(i));
            if (pA == GetTrueAnswer(i))
            {
                Debug.Log("Jawaban Benar");
                Benar = true;
            }
            else
            {
                Debug.Log("Jawaban Salah");
                Benar = false;
            }
        }
    }

    int GetTrueAnswer(int i)
    {
        
        return jawaban[i];
    }

    public static void StartTheGame()
    {
        if(restart)
        {
            die = false;
            restart = false;
        }
        CanMove = true;
        move = 0;
        Angle = 0;
        
    }
    
    void TouchScreen()
    {
        foreach(Touch touch in Input.touches)
        {
            if(touch.phase == TouchPhase.Began)
            {
                _touch = touch;
            }
            else if(touch.phase == TouchPhase.Moved && CanSwipe == false)
            {
                // x is start minus current, so a finger moving left gives x > 0 and answer 0,
                // matching the left arrow.
                float x = _touch.position.x - touch.position.x;
                float y = _touch.position.y - touch.position.y;
                float dis = Mathf.Sqrt(x * x + y * y);
                bool direX = Mathf.Abs(x) > Mathf.Abs(y);
                if (dis <= 100)
                {
                    if (direX && x > 0)
                    {
                        if (move <= 1)
                        {
                            Angle = 90;
                            move = 2;
                            CanMove = true;
                            jawabanplayer = 0;
                        } 
                    }
                    else if (direX && x <= 0)
                    {
                        if (move <= 1)
                        {
                            Angle = -90;
                            move = 2;
                            CanMove = true;
                            jawabanplayer = 1;
                        }
                    }
                    CanSwipe = true;
                }
            }
            else if(touch.phase == TouchPhase.Ended)
            {
                _touch = new Touch();
                CanSwipe = false;
            }    
        }
    }

    void MoveKeyBoard()
    {
        if(Input.GetKeyDown(KeyCode.LeftArrow)) 
        {
            if (move <= 1)
            {
                Angle = 90;
                move = 2;
                CanMove = true;
                jawabanplayer = 0;
            }
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            if (move <= 1)
            {
                Angle = -90;
                move = 2;
                CanMove = true;
                jawabanplayer = 1;
            }
        }
    }
    

    	void Start () {

        MoveKeyBoard();
       
        sm = GetComponent<scoreManager>();
       
    }
	

	void Update () {

        MoveKeyBoard();
        TouchScreen();
        getTheTruth(jawabanplayer);
	}
}
