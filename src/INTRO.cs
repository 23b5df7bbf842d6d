using UnityEngine;
using UnityEngine.SceneManagement;

public class INTRO : MonoBehaviour {
	
	// Update is called once per frame
	void Update () 
	{
		// Queued every frame; the first call loads the next scene after 3 seconds.
		Invoke ("_nextscene", 3);
	}
	void _nextscene()
	{
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex + 1);
	}
}
