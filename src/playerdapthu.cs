/*
 * On a left click, while both score and timer allow it, spawns a projectile at the cursor's world
 * position.
 */
using UnityEngine;

public class playerdapthu : MonoBehaviour {
	public GameObject ProjectilePrefab;
	void Start () {}
	void Update () {
		if (SCORETHU.inst.dapok && Timedapthu.inst.dapok && Input.GetMouseButtonDown(0)) {
			Vector3 v = Input.mousePosition;
			v = Camera.main.ScreenToWorldPoint(v);
			v.z = transform.position.z;
			Instantiate(ProjectilePrefab, v, Quaternion.identity);
		}
	}
}
