/*
 * Runs a countdown shown on the Text on the same GameObject, starting from 60 seconds and going
 * down by frame time. When it reaches zero, it shows the game-over object and turns off the
 * background music object. Other scripts can add time through the static Addtime without holding a
 * reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountdownTimer : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance and the Addtime caller share one clock.
    /// </summary>
    public static float maxtime=60;
    Text texttime;

    public GameObject gameover;


    public GameObject nhacnen;
    // Start is called before the first frame update
    void Start()
    {
        // Static fields survive scene reloads, so the clock is reset here on each scene start.
        maxtime = 60;
        texttime = GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {
        maxtime -= Time.deltaTime;
        // "f0" rounds to whole seconds, so 9.6 shows "10" even though the colour already turns red
        // below 10.
        texttime.text = maxtime.ToString("f0");
        if (maxtime <10)
        {
            texttime.color = Color.red;
            
        }
        if (maxtime<=0)
        {
            gameover.SetActive(true);
            nhacnen.SetActive(false);
            // Overwrites the formatted value, since the clock keeps falling below zero and would
            // otherwise show negative numbers.
            texttime.text = "0";
        }
    }
    public static void Addtime(float time1)
    {
        maxtime += time1;
    }
}
