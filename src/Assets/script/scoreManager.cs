/*
 * Tracks the score that Manager raises for each right answer and the best score kept in
 * PlayerPrefs under Hs, refreshing three text fields every frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class scoreManager : MonoBehaviour {

    int highscore;
    private int score;
    public int _score
    {
        get { return score; }
        set { score = value; }
    }

    //textscore
    public Text TextScore;
    public Text TextHighscore;
    public Text textscoreEnd;

    void Show()
    {
        TextScore.text = score.ToString();
        TextHighscore.text = highscore.ToString();
        textscoreEnd.text = score.ToString();
    }

    void restart()
    {
        if (Manager.restart)
        {
            score = 0;
        }
    }

    void xHighscore()
    { 
        // PlayerPrefs is written only when the score passes the best, not every frame.
        if(highscore < score)
        {
            highscore = score;
            PlayerPrefs.SetInt("Hs", highscore);
        }
    }

	void Start () {
        highscore = PlayerPrefs.GetInt("Hs");
        score = 0;
    }
	
	
	void Update () {
        restart();
        xHighscore();
        Show();
	}
}
