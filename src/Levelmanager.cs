/*
 * Loads the scene named level and saves that name under "LV" so play can resume there.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Levelmanager : MonoBehaviour {
    public string level;
    public void LoadLevel()
    {
       
        SceneManager.LoadScene(level);
        PlayerPrefs.SetString("LV" , level);
    }
}
