using UnityEngine;

public class SmokeDrift : MonoBehaviour {
    public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 pos = transform.position;
        // Moves speed units per second along x. A negative value drifts left.
        pos.x += speed * Time.deltaTime;
        transform.position = pos;
	}
}
