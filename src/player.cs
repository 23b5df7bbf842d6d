/*
 * Drives the player character: horizontal movement set from outside through _MOVE, sprite
 * flipping, and a line cast with a cooldown. A trigger hit destroys the caught object by tag and
 * fires a matching animator trigger. After a catch, dinhcau blocks further catches until _dinhcau
 * is called. The public scoring, sound, bomb and game-over methods add to SCORE's static total or
 * toggle scene objects. None of them is called within this file.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class player : MonoBehaviour
{
    /// <summary>
    /// The first player to run Awake is stored here for access by other scripts.
    /// </summary>
    public static player instan;
    public float speed;
    Animator anim;
    Rigidbody2D rg;
    public bool facingRight;
    public bool  dinhcau;
    public float move;
    public int face;
    public bool IsDead;


    //THAC CAU || tần suất thả cần
    public float timethacau=1;
    float nextthacau;
    public int scorepi;
    public int screcanho;
    public int scaqua;
    public int scavang;
    public int scagai;
    public int scamap;
    /// <summary>
    /// Private, so its value of 1 cannot be changed in the Inspector, unlike the other score
    /// fields.
    /// </summary>
    int screlon=1;


    //Music
    AudioSource Audio1;
    public AudioClip ping;
    public AudioClip thacauclip;
    public AudioClip YayClip;
    public AudioClip hahaclip;
    public AudioClip boomno1;
   

    //Boomno
    public GameObject boomno;
    //GameOver

    public GameObject gameover1;
    //NHACNEN
    public GameObject BackgroundMusicObject;


    private void Awake()
    {
        _makein();
        // Time.timeScale is global and survives scene loads, so it is set back to 1 to make sure
        // the scene doesn't start frozen.
        Time.timeScale = 1;
    }
   
    void Start()
    {
        anim = GetComponent<Animator>();
        rg = GetComponent<Rigidbody2D>();
        Audio1 = GetComponent<AudioSource>();
        dinhcau = true;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is overwritten every frame with a y of 0, so the body never moves vertically.
        rg.velocity = new Vector2(move*speed, 0);
        anim.SetFloat("Speed", Mathf.Abs(move));
        // Flips only when the move direction disagrees with the facing. A move of 0 keeps the
        // current facing.
        if(move > 0 && !facingRight)
        {
            flip();
        }
        else if(move <0 && facingRight)
        {
            flip();
        }
    }
    void flip()
    {
        // A nonzero face turns flipping off entirely.
        if (face == 0)
        {
            facingRight = !facingRight;
            Vector3 scale = transform.localScale;
            scale.x *= -1;
            transform.localScale = scale;
        }
    }
    //////////////|MOVE|
    public void _MOVE(float Move)
    {
        move = Move;
    }
    ///THA CAU
    public void _Thacau()
    {
      
        // For example, with timethacau 1 and a cast at 5.0 s, the next cast is accepted only after
        // 6.0 s. Calls inside that window are ignored.
        if (Time.time>nextthacau)
        {
            anim.SetTrigger("OK");
            nextthacau = Time.time + timethacau;
            Audio1.PlayOneShot(thacauclip);
        }
    }
    ////ANIM BIEN HINH//COLADER//THE OF ANIM && CAP
    private void OnTriggerEnter2D(Collider2D Ot)
	{
        // Allows only one catch. Once any tag matches, dinhcau becomes false, and later triggers
        // are ignored until _dinhcau resets it.
        if (dinhcau == true)
        {
            if (Ot.tag == "piranha")
            {
                Destroy(Ot.gameObject);
                anim.SetTrigger("pican");
                dinhcau = false;
            }
            if (Ot.tag == "canho")
            {
                Destroy(Ot.gameObject);
                anim.SetTrigger("canhocan");
                dinhcau = false;
            }
            if (Ot.tag == "rac")
            {
                Destroy(Ot.gameObject);
                anim.SetTrigger("raccan");
                dinhcau = false;
            }
            if (Ot.tag == "lon")
            {
                Destroy(Ot.gameObject);
                anim.SetTrigger("loncan");
                dinhcau = false;
            }
            if (Ot.tag == "caqua")
            {
                Destroy(Ot.gameObject);
                 anim.SetTrigger("caqua");
                 // Also destroys the collider component itself, not just its GameObject.
                 Destroy(Ot);
                dinhcau = false ;
            }
            if (Ot.tag == "cavang")
            {
                Destroy(Ot.gameObject);
                anim.SetTrigger("cavang");
                dinhcau = false;
            }
            if (Ot.tag == "cagai")
            {
                Destroy(Ot.gameObject);
                anim.SetTrigger("cagai");
                dinhcau = false;
            }
            if (Ot.tag == "camap")
            {
                Destroy(Ot.gameObject);
                anim.SetTrigger("camap");
                dinhcau = false;
            }
            if (Ot.tag == "boom")
            {
                Destroy(Ot.gameObject);
                anim.SetTrigger("CauBoom");
                dinhcau = false;
            }
        }
    }
    /// <summary>
    /// Each score method adds its Inspector-set points to SCORE's static total and plays the ping
    /// sound.
    /// </summary>
    public void _scorepi()
    {
        SCORE.Addpoint(scorepi);
        Audio1.PlayOneShot(ping);
    }
    public void _scorecanho()
    {
        SCORE.Addpoint(screcanho);
        Audio1.PlayOneShot(ping);
    }
    public void _scorelon()
    {
        SCORE.Addpoint(screlon);
        Audio1.PlayOneShot(ping);
    }
    public void _scorecaqua ()
    {
        SCORE.Addpoint(scaqua);
        Audio1.PlayOneShot(ping);
    }
    public void _scorecavang()
    {
        SCORE.Addpoint(scavang);
        Audio1.PlayOneShot(ping);
    }
    public void _scorecagai()
    {
        SCORE.Addpoint(scagai);
        Audio1.PlayOneShot(ping);
    }
    public void _scorecamap()
    {
        SCORE.Addpoint(scamap);
        Audio1.PlayOneShot(ping);
    }

    //Make class in Player use several classes
    //make instan run 
    void _makein()
    {
        // Later players keep the first instance stored in the static field.
        if (instan == null)
        {
            instan = this;
        }
    }
    /// reset 
    public void _rebin()
    {
        // Rebind puts the Animator back to its default state, clearing any running catch
        // animation.
        anim.Rebind();
    }
    public void PlayYayClip()
    {
        Audio1.PlayOneShot(YayClip);
    }
    public void _hahaclip()
    {
        Audio1.PlayOneShot(hahaclip);
    }
    public void _dinhcau()
    {
        dinhcau = true;
    }


    //LOOK BOOMNO
    public void boomno_()
    {
        boomno.SetActive(true);
    }
    public void noboomno_()
    {
        boomno.SetActive(false);
    }
    public void sboomno_()
    {
        Audio1.PlayOneShot(boomno1);
    }
    /// <summary>
    /// Shows game over, silences the background music object and marks the player as dead.
    /// </summary>
    public void _gameover()
    {
        gameover1.SetActive(true);
        BackgroundMusicObject.SetActive(false);
        IsDead = true;
    }
}
