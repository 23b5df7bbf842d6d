/*
 * Keeps the highest unlocked level in a static shared by all instances and stores it under "do".
 * Awake reloads it. ButtonNextLevel loads nextLevel and raises the stored value to releasedLevel
 * but never lowers it: stored 3 stays 3 for releasedLevel 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Buttonsetting : MonoBehaviour {
    public static int releasedLevelStatic = 1;
    public int releasedLevel;
    public string nextLevel;
    private void Awake()
    {
        if(PlayerPrefs.HasKey("do"))
        {
            releasedLevelStatic = PlayerPrefs.GetInt("do", releasedLevelStatic);
        }
    }
    public void ButtonNextLevel()
    {
        SceneManager.LoadScene(nextLevel);
        if (releasedLevelStatic <= releasedLevel)
        {
            releasedLevelStatic = releasedLevel;
            PlayerPrefs.SetInt("do", releasedLevelStatic);
        }
    }
    public void _delate()
    {
        PlayerPrefs.DeleteAll();
    }
}
