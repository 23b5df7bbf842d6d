/*
 * Shows a static score on the Text on the same GameObject and activates the win object once the
 * score reaches maxScore. Scores are added through the static Addpoint, which player calls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SCORE : MonoBehaviour
{
    Text text;
    public static int _Score;

    public int maxScore;

    public GameObject win;
    
    
    public static SCORE instance;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
    }
    private void Awake()
    {
        // Awake runs before any Start, and static fields survive scene reloads, so this clears the
        // score left over from a previous play.
        _Score=0;
    }
    void FixedUpdate()
    {
        text.text = string.Empty + _Score;
        
        // Checked every physics step, so win becomes active at most one fixed step after the score
        // reaches the threshold.
        if (_Score >= maxScore)
        {
          
            win.SetActive(true);
           
        }
    }
    public static void Addpoint(int score)
    {
        _Score +=score;
    }
}
