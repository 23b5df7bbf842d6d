using UnityEngine;

public class Instanquai : MonoBehaviour {
    public GameObject[] quai;
	// Use this for initialization
	void Start () {
        // Spawns one random prefab from quai, once. An empty array throws.
        Instantiate(quai[Random.Range(0, quai.Length)], transform.position, Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
