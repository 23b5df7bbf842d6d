/*
 * Keeps a shared static score shown in a Text label. Reaching exactly MAXSC shows the win screen
 * and clears dapok, which stops the player shooting.
 */
using UnityEngine;
using UnityEngine.UI;

public class SCORETHU : MonoBehaviour {
	Text textthu;
	public static int Score;
	public int MAXSC;
	public GameObject wincv;
	public bool dapok;
	public static SCORETHU inst;
	void Awake () { _make(); }
	void Start () { textthu = GetComponent<Text>(); Score = 0; dapok = true; }
	void Update () {
		textthu.text = string.Empty + Score;
		if (Score == MAXSC) { wincv.SetActive(true); dapok = false; }
	}
	public static void _addcsthu (int _sc) { Score += _sc; }
	void _make () { if (inst == null) { inst = this; } }
}
