using UnityEngine;

public class canho : MonoBehaviour {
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
		// Moves right at speedca units per second; at 2, a 0.1 s frame moves 0.2 units.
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
