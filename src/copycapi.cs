/*
 * Spawns a copy of _capi every three seconds, keeping the prefab's x and z but picking a random y.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class copycapi : MonoBehaviour {
	[SerializeField]
	private GameObject _capi;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine (_Ca ());
		
	}
	IEnumerator _Ca()
	{
		yield return new WaitForSeconds (3);
		Vector3 temp; 
		temp = _capi.transform.position;
		temp.y = Random.Range (-5.8f, -4.8f);
		Instantiate(_capi,temp, Quaternion.identity);
		// Starting a fresh coroutine keeps the spawn loop going while this object stays active.
		StartCoroutine (_Ca ());
	}
}
