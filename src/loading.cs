using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class loading : MonoBehaviour {
	private Slider sli;
	public float time1;
	public float maxtime;
	
	// Use this for initialization
	void Start () {
		// Resets timeScale in case an earlier scene left the game paused at 0.
		Time.timeScale = 1;
		sli = GetComponent<Slider> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		time1 += Time.deltaTime;
		sli.value = time1 / maxtime;
		if (sli.value >= sli.maxValue)
		{
			SceneManager.LoadScene ("Menu");
		}
	}
}
