/*
 * Moves right at a speed picked in Start between minSpeed and max. For example, 1 and 3 give any
 * speed from 1 to 3 units per second. Destroys itself on touching a "Ca" trigger.
 */
using UnityEngine;

public class caqua : MonoBehaviour {
    private float speedca;
    public float minSpeed;
    public float max;
	// Use this for initialization
	void Start () {
        speedca = Random.Range(minSpeed, max);
	}
	
	// Update is called once per frame
	void Update () {
        _capmap();
	}
    void _capmap()
    {
        Vector3 pos = transform.position;
        pos.x += speedca * Time.deltaTime;
        transform.position = pos;
    }
    void OnTriggerEnter2D(Collider2D target)
    {
        if(target.tag == "Ca")
        {
            Destroy(gameObject);
        }
    }
}
