/*
 * Moves an enemy along its local right axis at speed each frame, and turns it around on touching a
 * "phai" or "trai" trigger.
 */
using UnityEngine;

public class Aienemy : MonoBehaviour {
    public float speed;
    public bool moveok;
	// Use this for initialization
	void Start () {
        moveok = true;
	}

	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector2.right * speed * Time.deltaTime);
        if (moveok)
        {
            transform.eulerAngles = new Vector3(0, 0, 0);

        }
        else
        {
            // A -180 yaw mirrors the local right axis, so the same Translate now carries it the
            // other way.
            transform.eulerAngles = new Vector3(0, -180, 0);
        }
	}
    void OnTriggerEnter2D(Collider2D ot)
    {
        if(ot.tag == "phai")
        {
            moveok = false;
        }
        if (ot.tag == "trai")
        {
            moveok = true;
        }
    }
}
