/*
 * Moves its object left at a random speed fixed at Start, and destroys it when it touches an
 * object tagged "Ca".
 */
using UnityEngine;

public class TrashMoverLeft : MonoBehaviour
{
    float speedca;
    public float minSpeed;
    public float max;
    void Start()
    {
        // The float overload of Random.Range includes both ends, so the speed lies between
        // minSpeed and max.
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
        // Scaled by frame time, so the speed is in units per second. For example, a speed of 2
        // with a 0.02 s frame moves 0.04 units.
        temp.x -= speedca * Time.deltaTime;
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
