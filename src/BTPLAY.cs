/*
 * Starts the level saved under "LV", which Levelmanager writes. It falls back to "Le1" when
 * nothing is saved, and _delet wipes all PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BTPLAY : MonoBehaviour {
    private string le;
    void Awake()
    {
        le = PlayerPrefs.GetString("LV", le);
    }
    public void PlayLevel()
    {
        if(string.IsNullOrEmpty(le))
        {
            SceneManager.LoadScene("Le1");
            return;
        }
        SceneManager.LoadScene(le);
    }
    public void _delet()
    {
        PlayerPrefs.DeleteAll();
    }
}
