using UnityEngine;

public class scale : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Start runs after every Awake in the scene, so this overrides player's reset to 1 and
        // freezes the game.
        Time.timeScale = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
