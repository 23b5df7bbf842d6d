using UnityEngine;

public class EFFECTCOIN : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // One call is queued each frame, so the first one hides the effect about a second after it
        // appears.
        Invoke("a", 1f);
	}
    void a()
    {
        CancelInvoke("a");
        gameObject.SetActive(false);
    }
}
