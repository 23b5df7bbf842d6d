using UnityEngine;

public class capi1: MonoBehaviour {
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
		temp.x -=speedca*Time.deltaTime;
		transform.position = temp;
	}
	void OnTriggerEnter2D(Collider2D target)
	{
		// Contact with a collider tagged Ca destroys this mover; other triggers are ignored.
		if (target.tag == "Ca") {
			Destroy (gameObject);
		}
	}
}
