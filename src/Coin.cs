/*
 * Pickup that, when touched by the Player tag, adds CoinAdd to the coin total and destroys itself.
 */
using UnityEngine;

public class Coin : MonoBehaviour {
    public int CoinAdd;
    void OnTriggerEnter2D(Collider2D ot)
    {
        if(ot.tag == "Player")
        {
            CoinScore.addCoin(CoinAdd);
            Destroy(gameObject);
        }
    }



}
