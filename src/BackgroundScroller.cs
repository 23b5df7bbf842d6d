using UnityEngine;

public class BackgroundScroller : MonoBehaviour {
    public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 pos = transform.position;
        pos.x += speed * Time.deltaTime;
        transform.position = pos;
        // The move happens first. Once IsDead is true, speed stays zero.
        if (player.instan.IsDead)
        {
            speed = 0;
        }
    }

    void OnTriggerEnter2D(Collider2D ot)
    {
        // A "desnen" trigger removes the scrolled-off piece.
        if(ot.tag == "desnen")
        {
            Destroy(gameObject);
        }
    }
}
