using UnityEngine;

public class CVintro : MonoBehaviour {
        // Use this for initialization
	void Start () {
        // Freezes time-scaled motion until Controlrun._Nointro sets timeScale back to 1.
        Time.timeScale = 0;
	}

	// Update is called once per frame
	void Update () {
		
	}
}
