/*
 * Plays the Animator's "can" trigger when a collider tagged Player enters this object's 2D
 * trigger.
 */
using UnityEngine;

public class FlowerController : MonoBehaviour {
	private Animator ani;
	// Use this for initialization
	void Start () 
	{
		ani = GetComponent<Animator> ();

	}

	void OnTriggerEnter2D(Collider2D ot)
	{
		if (ot.tag == "Player") {
			ani.SetTrigger ("can");
		}
	}
}
