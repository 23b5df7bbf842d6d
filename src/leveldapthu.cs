/*
 * Shows the level counter, which is loaded from PlayerPrefs in Awake and saved back every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class leveldapthu : MonoBehaviour {
	Text textlevel;
	public static int Level;
	/// <summary>
	/// Also restores normal time speed whenever the scene loads.
	/// </summary>
	void Awake () { Time.timeScale = 1f; Level = PlayerPrefs.GetInt("ledap1", 0); }
	void Start () { textlevel = GetComponent<Text>(); }
	void Update () { textlevel.text = string.Empty + Level; PlayerPrefs.SetInt("ledap1", Level); }
	public static void _addlev (int le1) { Level += le1; }
}
