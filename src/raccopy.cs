/*
 * Spawns a copy of the _capi object every 3 seconds. The copy takes the object's x and z and a y
 * between -0.91 and -0.9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class raccopy : MonoBehaviour
{

    [SerializeField] GameObject _capi;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(_Ca());
    }

    IEnumerator _Ca()
    {
        // WaitForSeconds uses scaled time, so spawning pauses while Time.timeScale is 0.
        yield return new WaitForSeconds(3f);
        Vector3 temp = _capi.transform.position;
        temp.y = Random.Range(-0.91f, -0.9f);
        Instantiate(_capi, temp, Quaternion.identity);
        // Starts a fresh coroutine while the current one ends, so spawning repeats until this
        // component is disabled or destroyed.
        StartCoroutine(_Ca());

    }
    
}
