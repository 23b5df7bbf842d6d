/*
 * Shows a static count, loaded from the saved key baove, in the object's Text each frame and saves
 * it back. addBaove adds to it without an instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreBaove : MonoBehaviour {
    Text Baovetext;
    public static int Baove1;
    void Awake()
    {
        Baovetext = GetComponent<Text>();
        Baove1 = PlayerPrefs.GetInt("baove", 0);
    }
    void Update()
    {
        Baovetext.text = "" + Baove1;
        PlayerPrefs.SetInt("baove", Baove1);
    }
    public static void addBaove(int _Baove)
    {
        Baove1 += _Baove;
    }
}
