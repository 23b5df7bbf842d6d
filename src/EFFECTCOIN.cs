using UnityEngine;

public class EFFECTCOIN : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // One call is queued each frame, so the first one hides the effect about a second after it
        // appears.
        Invoke("_hide", 1f);
	}
    void _hide()
    {
        CancelInvoke("_hide");
        gameObject.SetActive(false);
    }
}
