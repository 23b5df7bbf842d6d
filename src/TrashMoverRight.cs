/*
 * Same as the left mover but moves right: a random speed fixed at Start, and self-destruction on
 * touching a "Ca"-tagged object.
 */
using UnityEngine;

public class TrashMoverRight : MonoBehaviour
{
    float speedca;
    public float minSpeed;
    public float max;
    void Start()
    {
        speedca = Random.Range(minSpeed, max);
    }

    // Update is called once per frame
    void Update()
    {
        _capmap();
        
    }
    void _capmap()
    {
        Vector3 temp = transform.position;
        // Frame-time scaling makes speedca units per second. For example, 3 × 0.02 moves 0.06
        // units right.
        temp.x += speedca * Time.deltaTime;
        transform.position = temp;

    }
   private void OnTriggerEnter2D(Collider2D target)
	{
        if (target.tag == "Ca")
        {
            Destroy(this.gameObject);
        }
    }
}
