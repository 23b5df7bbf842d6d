/*
 * Shows a static count, loaded from the saved key den, in the object's Text each frame and saves
 * it back. addDen adds to it without an instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scden : MonoBehaviour {
    Text Dentext;
    public static int Den1;
    void Awake()
    {
        Dentext = GetComponent<Text>();
        Den1 = PlayerPrefs.GetInt("den", 0);
    }
    void Update()
    {
        Dentext.text = "" + Den1;
        PlayerPrefs.SetInt("den", Den1);
    }
    public static void addDen(int _Den)
    {
        Den1 += _Den;
    }
}
