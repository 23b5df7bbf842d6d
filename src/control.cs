/*
 * Holds UI button handlers that switch scenes by name or build index, and pause or resume play by
 * setting timeScale and toggling the pause panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class control : MonoBehaviour {
	public GameObject pause;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	public void _start()
	{
		SceneManager.LoadScene ("Selectgame");
	}
	public void _choilai()
	{
		// Loading the active scene's own build index restarts the current level.
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}
	public void _nextlevel()
	{
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+1);
	}
	public void QuitGame()
	{
		Application.Quit ();
	}
	public void _pause()
	{
		// A timeScale of 0 halts deltaTime-based movement and WaitForSeconds timers until _nopause
		// sets it back to 1.
		Time.timeScale = 0;
		pause.SetActive (true);
	}
	public void _nopause()
	{
		Time.timeScale = 1;
		pause.SetActive (false);
	}
	public void _loadintro()
	{
		SceneManager.LoadScene ("Loading");
	}
	public void _gamecauca()
	{
		SceneManager.LoadScene ("Select");
	}
	public void _gamerun()
	{
		SceneManager.LoadScene ("Menurun");
	}
	public void _gamedapthu()
	{
		// The level ranges do not overlap; for example Level 15 passes only the second test and
		// loads dapthu1.
		if (leveldapthu.Level <=10) {
			SceneManager.LoadScene ("dapthu");
		}
		if (leveldapthu.Level >10 && leveldapthu.Level <=30) {
			SceneManager.LoadScene ("dapthu1");
		}
		if (leveldapthu.Level>30) {
			SceneManager.LoadScene ("dapthu2");
		}
	}
}
