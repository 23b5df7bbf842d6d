/*
 * Holds the coin total in a static field, so pickups and ad rewards can add to it without a
 * reference. Awake loads it from "coin", and Update shows it in the Text and saves it back every
 * frame. The two purchase methods spend 50 or 20 coins on ScoreBaove or Scden, or show note when
 * the balance is short.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinScore : MonoBehaviour {
    Text Cointext;
    public static int Coin1;
    public GameObject note;
    private AudioSource audio1;
    public AudioClip clipphim;
    public int SCBaove = 1;
    void Awake()
    {
        Cointext = GetComponent<Text>();
        Coin1 = PlayerPrefs.GetInt("coin", 0);
    }
    void Start()
    {
        audio1 = GetComponent<AudioSource>();
    }
    void Update()
    {
        Cointext.text = "" +Coin1;

        PlayerPrefs.SetInt("coin", Coin1);
    }
    public static void addCoin(int _Coin)
    {
        Coin1 += _Coin;
    }
    public void _addscbaove()
    {
       if(Coin1 >= 50)
        {
            audio1.PlayOneShot(clipphim);
            ScoreBaove.addBaove(SCBaove);
            Coin1 -= 50;
        }
       else
        {
            audio1.PlayOneShot(clipphim);
            note.SetActive(true);
        }
    }
        public void _addscSHOT()
    {
        if(Coin1 >= 20)
        {
            audio1.PlayOneShot(clipphim);
            Coin1 -= 20;
            Scden.addDen(SCBaove);
        }
        else
        {
            audio1.PlayOneShot(clipphim);
            note.SetActive(true);
        }
    }

}
