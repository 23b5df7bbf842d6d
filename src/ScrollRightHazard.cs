using UnityEngine;

public class ScrollRightHazard : MonoBehaviour {
	private float speedca;
	public float minSpeed;
	public float max;
	// Use this for initialization
	void Start () 
	{
		// The speed is drawn once per instance and kept for its whole lifetime.
		speedca = Random.Range (minSpeed,max);
	}
	
	// Update is called once per frame
	void Update () 
	{
		_capmap ();
		
	}
	void _capmap()
	{
		Vector3 temp = transform.position;
		temp.x +=speedca*Time.deltaTime;
		transform.position = temp;
	}
	void OnTriggerEnter2D(Collider2D target)
	{
		if (target.tag == "Ca") {
			Destroy (gameObject);
		}
	}
}
