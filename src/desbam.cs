/*
 * Destroys its GameObject timeds seconds after it starts.
 */
using UnityEngine;

public class desbam : MonoBehaviour {
	public float timeds;
	void Start () { Destroy(gameObject, timeds); }
}
