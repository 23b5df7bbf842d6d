using UnityEngine;
using UnityEngine.SceneManagement;

public class Controlrun : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void _choilai()
    {
        // Reloads the current scene by build index.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void GoToMenu()
    {
        SceneManager.LoadScene("Selectgame"); 
    }
    public void _Nointro()
    {
        // timeScale survives scene loads, so it must be restored from the 0 that CVintro set.
        Time.timeScale = 1;
        Destroy(GameObject.FindGameObjectWithTag("intro"));
    }
}
