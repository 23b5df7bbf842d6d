/*
 * Spawns _capi at this position every time seconds for as long as the object lives. Each coroutine
 * run starts the next one after it spawns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Instanca : MonoBehaviour {
    public float time;
    [SerializeField]
    private GameObject _capi;
	// Use this for initialization
	void Start () {
        StartCoroutine(_Ca());
	}
	
    IEnumerator _Ca()
    {
        yield return new WaitForSeconds(time);
        Instantiate(_capi, transform.position, Quaternion.identity);
        StartCoroutine(_Ca());
    }
}
