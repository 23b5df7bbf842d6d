/*
 * Button handlers that load the "Le1" scene, show or hide the add-coin panel, and hide the error
 * panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Btmanager : MonoBehaviour {
    public GameObject CVaddcoin;
    public GameObject CVError;

    public void LoadFirstLevel()
    {
        SceneManager.LoadScene("Le1");
    }
    public void ShowAddCoinPanel()
    {
        CVaddcoin.SetActive(true);
    }
    public void _NOADDCOIN()
    {
        CVaddcoin.SetActive(false);
    }
    public void _noCVerror()
    {
        CVError.SetActive(false);
    }

}
