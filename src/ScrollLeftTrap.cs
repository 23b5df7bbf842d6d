using UnityEngine;

public class ScrollLeftTrap: MonoBehaviour {
	private float speedca;
	public float minSpeed;
	public float max;
	// Use this for initialization
	void Start () 
	{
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
		// Moves left at speedca units per second, independent of frame rate.
		temp.x -=speedca*Time.deltaTime;
		transform.position = temp;
	}
	void OnTriggerEnter2D(Collider2D target)
	{
		if (target.tag == "Ca") {
			Destroy (gameObject);
		}
	}
}
