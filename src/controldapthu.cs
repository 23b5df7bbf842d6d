/*
 * Handles the retry, menu and next-level buttons, and picks the next scene from the static level
 * counter.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class controldapthu : MonoBehaviour {
	public int sclev = 1;
	void Start () {}
	void Update () {}
	public void _choilai () { SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); }
	public void _nextlev () {
		// Example: Level 10 loads dapthu and becomes 11. Level 30 loads dapthu1, becomes 31, and
		// then also requests dapthu2.
		if (leveldapthu.Level <= 10) { SceneManager.LoadScene("dapthu"); leveldapthu._addlev(sclev); }
		else if (leveldapthu.Level > 10) { SceneManager.LoadScene("dapthu1"); leveldapthu._addlev(sclev); }
		if (leveldapthu.Level > 30) { SceneManager.LoadScene("dapthu2"); }
	}
	public void LoadMenu () { SceneManager.LoadScene("Selectgame"); }
}
