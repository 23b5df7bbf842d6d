/*
 * Destroys its GameObject 1.5 seconds after it starts.
 */
using UnityEngine;

public class desbua : MonoBehaviour {
	void Start () { Destroy(gameObject, 1.5f); }
	void Update () {}
}
