using UnityEngine;

public class canho1: MonoBehaviour {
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
		// Moves left; speedca is picked once in Start, so each copy keeps its own speed.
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
