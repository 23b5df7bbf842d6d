/*
 * Target takes hits from colliders tagged "bua" and plays hit feedback for each one. When its
 * hearts run out, it plays a death animation and sound once, and Die then awards the score and
 * spawns effects.
 */
using UnityEngine;

public class Target : MonoBehaviour {
	public int maxheart;
	Animator ani;
	int _sco = 1;
	public GameObject[] thuins;
	public GameObject[] HitEffects;
	bool song;
	public Transform pos;
	AudioSource audio1;
	public AudioClip bidap;
	public AudioClip DeathSound;
	public GameObject DIEBAM;
	/// <summary>
	/// Start replaces any maxheart value set in the inspector, so every target needs two hits.
	/// </summary>
	void Start () { ani = GetComponent<Animator>(); audio1 = GetComponent<AudioSource>(); song = true; maxheart = 2; }
	void Update () {
		if (song && maxheart <= 0) {
			ani.SetTrigger("die");
			audio1.PlayOneShot(DeathSound);
			song = false;
		}
	}
	public void Die () {
		// Destroy takes effect at the end of the frame, so the scoring and spawns below still run.
		Destroy(gameObject);
		SCORETHU._addcsthu(_sco);
		Instantiate(thuins[Random.Range(0, thuins.Length)], transform.position, Quaternion.identity);
		Instantiate(DIEBAM, transform.position, Quaternion.identity);
	}
	void OnTriggerEnter2D (Collider2D ot) {
		if (song && ot.tag == "bua") {
			maxheart--;
			ani.SetTrigger("bidap");
			audio1.PlayOneShot(bidap);
			Instantiate(HitEffects[Random.Range(0, HitEffects.Length)], pos.position, Quaternion.identity);
		}
	}
}
