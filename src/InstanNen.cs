using UnityEngine;

public class InstanNen : MonoBehaviour {
    public GameObject[] backgroundPrefabs;
    public GameObject vedich;
    float time1 = 0f;
    public float timeIn;
    public float time;
	// Use this for initialization
	void Start () {
        // After `time` seconds this spawner is replaced by vedich at the same spot.
        Invoke("_end", time);
	}
	
	// Update is called once per frame
	void Update () {
        // Spawns only while IsDead is false, one random prefab every timeIn seconds.
        if(player.instan.IsDead == false)
        {
            if (Time.time > time1)
            {
                Instantiate(backgroundPrefabs[Random.Range(0, backgroundPrefabs.Length)], transform.position, Quaternion.identity);
                time1 = timeIn + Time.time;
            }
        }
    }
    void _end()
    {
        Destroy(gameObject);
        // Destroy takes effect at frame end, so transform is still usable here.
        Instantiate(vedich, transform.position, Quaternion.identity);
    }
}
