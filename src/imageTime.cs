/*
 * Drains an Image's fillAmount from 1 to 0 over maxtimeattack seconds. At 0 it hides
 * timeattackimage and restarts the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class imageTime : MonoBehaviour {
    Image imagetimeattack;
    public float maxtimeattack = 10;
    float timeLeft;
    public GameObject timeattackimage;
	// Use this for initialization
	void Start () {
        imagetimeattack = GetComponent<Image>();
        timeLeft = maxtimeattack;
	}
	
	// Update is called once per frame
	void Update () {
		if(timeLeft >0)
        {
            timeLeft -= Time.deltaTime;
            imagetimeattack.fillAmount = timeLeft / maxtimeattack;
        }

        // The exact comparison works because the last step drives timeLeft negative, and the fill
        // is clamped to 0.
        if(imagetimeattack.fillAmount == 0)
        {
            timeattackimage.SetActive(false);
            timeLeft = maxtimeattack;
        }
	}
}
