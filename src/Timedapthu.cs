/*
 * Counts maxtime down in the Text each frame and turns it red below 10. At zero it shows over and
 * clears dapok. inst holds the first instance to wake.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timedapthu : MonoBehaviour {
    public static Timedapthu inst;
    Text texttime;
    public GameObject over;

    public float maxtime = 60.0f;
     public bool dapok = false;
    void Awake() {
        _make();   
    }
    // Use this for initialization
    void Start () {
        texttime = GetComponent<Text>();
        dapok = true;
    }
	
	// Update is called once per frame
	void Update () {
        maxtime -= Time.deltaTime;
        texttime.text = maxtime.ToString("f0");
        if (maxtime < 10)
        {
            texttime.color = Color.red;
        }
        // The countdown keeps running below zero, so this repeats each frame and replaces the
        // negative reading with "0".
        if (maxtime <= 0)
        {
            over.SetActive(true);
            dapok = false;
            texttime.text = "0";
        }
	}
    void _make()
    {
        if(inst == null)
        {
            inst = this;
        }
    }
}
