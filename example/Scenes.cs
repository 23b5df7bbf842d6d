// The scenes of the build, made from the real classes of src/ with plain inspector values and blank
// objects where art would be. Build order as in shared/jobs.md.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Registration order sets the build index. Intro is 0 and is the scene Boot builds. The three
    /// whack-a-mole names share one builder. Le1 and Le2 each name the scene their win leads to and
    /// the level number it unlocks.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register("Intro", () => Obj("intro").AddComponent<INTRO>());
        SceneManager.Register("Loading", Loading);
        SceneManager.Register("Menu", () => Obj("control").AddComponent<control>());
        SceneManager.Register("Selectgame", Selectgame);
        SceneManager.Register("Select", Select);
        SceneManager.Register("Le1", () => Level("Le2", 2));
        SceneManager.Register("Le2", () => Level("Select", 3));
        SceneManager.Register("Menurun", Menurun);
        SceneManager.Register("dapthu", Dapthu);
        SceneManager.Register("dapthu1", Dapthu);
        SceneManager.Register("dapthu2", Dapthu);
    }

    /// <summary>
    /// The GameObject constructor already adds the object to Engine.Objects. An object made
    /// inactive gets no Awake, Start or Update until something activates it, because the engine
    /// wakes only active objects.
    /// </summary>
    static GameObject Obj(string name, string tag = "Untagged", float x = 0, float y = 0, bool active = true)
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    /// <summary>An object kept out of play, for Instantiate to copy.</summary>
    static GameObject Prefab(string name, string tag = "Untagged", float x = 0, float y = 0)
    {
        // Taking it back out of Engine.Objects means no frame wakes or updates it, and Find and
        // FindGameObjectWithTag skip it. Only the copies made by Instantiate enter play.
        GameObject o = Obj(name, tag, x, y);
        Engine.Objects.Remove(o);
        return o;
    }

    /// <summary>Sets an inspector field by name, private [SerializeField] ones included.</summary>
    static void Set(object script, string field, object value)
    {
        // An unknown field name makes GetField return null, so SetValue throws and the scene build
        // stops there.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
    }

    static T Label<T>(string name) where T : Component, new()
    {
        // The Text is added first, so it is already on the object when the script's Awake runs in
        // the first frame.
        GameObject o = Obj(name);
        o.AddComponent<Text>();
        return o.AddComponent<T>();
    }

    static GameObject Collider(GameObject o)
    {
        o.AddComponent<Collider2D>();
        return o;
    }

    static void Loading()
    {
        GameObject o = Obj("loading");
        o.AddComponent<Slider>();
        o.AddComponent<loading>().maxtime = 2;
    }

    /// <summary>The game picker; the whack-a-mole button shows the saved level it opens.</summary>
    static void Selectgame()
    {
        Obj("control").AddComponent<control>();
        Label<leveldapthu>("Level");
    }

    static void Select()
    {
        // Each level button carries the scene name it opens, matching the names registered above.
        Obj("Le1").AddComponent<Levelmanager>().level = "Le1";
        Obj("Le2").AddComponent<Levelmanager>().level = "Le2";
        Obj("BTPLAY").AddComponent<BTPLAY>();
        BTCONTROLSELECT pages = Obj("pages").AddComponent<BTCONTROLSELECT>();
        pages.PanelA = Obj("PanelA");
        // Only the first page starts active.
        pages.PanelB = Obj("PanelB", active: false);
        pages.PanelC = Obj("PanelC", active: false);
        Obj("adsfull").AddComponent<adsfull>();
    }

    /// <summary>A swimmer or a piece of trash, kept out of play for its spawner.</summary>
    static GameObject Fish<T>(string name, string tag, float x, float y) where T : MonoBehaviour, new()
    {
        // minSpeed and max are set by name, so they may be private serialized fields. Every mover
        // gets the values 1 and 3.
        GameObject o = Collider(Prefab(name, tag, x, y));
        T mover = o.AddComponent<T>();
        Set(mover, "minSpeed", 1f);
        Set(mover, "max", 3f);
        return o;
    }

    static void Spawner<T>(string name, GameObject prefab, float time = 0) where T : MonoBehaviour, new()
    {
        T spawner = Obj(name).AddComponent<T>();
        Set(spawner, "_capi", prefab);
        // A time of 0 leaves the script's own default untouched, as with the first four spawners
        // below.
        if (time > 0) Set(spawner, "time", time);
    }

    static GameObject Piece(string name, bool prefab)
    {
        // Prefab pieces wait at x 12, where InstanNen stands, while the one live piece starts at
        // 0. All of them get speed -2.
        GameObject o = Collider(prefab ? Prefab(name, "Untagged", 12, 3) : Obj(name, "Untagged", 0, 3));
        o.AddComponent<BackgroundScroller>().speed = -2;
        return o;
    }

    /// <summary>
    /// Le1 passes Le2 and 2, and Le2 passes Select and 3. The win panel's Buttonsetting receives
    /// the next scene and the released level.
    /// </summary>
    static void Level(string nextLevel, int releasedLevel)
    {
        GameObject music = Obj("nhacnen");
        music.AddComponent<AudioSource>();
        // Both end panels start inactive. The player and the timer get the game-over panel, and
        // the score gets the win panel.
        GameObject gameover = Obj("gameover", active: false);
        gameover.AddComponent<scale>();
        GameObject win = Obj("win", active: false);
        win.AddComponent<scale>();
        Buttonsetting setting = win.AddComponent<Buttonsetting>();
        setting.releasedLevel = releasedLevel;
        setting.nextLevel = nextLevel;

        GameObject p = Collider(Obj("player", "Player", 0, 2));
        p.AddComponent<Animator>();
        p.AddComponent<Rigidbody2D>();
        p.AddComponent<AudioSource>();
        player pl = p.AddComponent<player>();
        pl.speed = 3;
        pl.facingRight = true;
        pl.scorepi = 1;
        pl.screcanho = 1;
        pl.scaqua = 2;
        pl.scavang = 3;
        pl.scagai = 2;
        pl.scamap = 2;
        pl.boomno = Obj("boomno", active: false);
        pl.gameover1 = gameover;
        pl.BackgroundMusicObject = music;

        SCORE score = Label<SCORE>("Score");
        score.maxScore = 10;
        score.win = win;
        CountdownTimer timer = Label<CountdownTimer>("Time");
        timer.gameover = gameover;
        timer.nhacnen = music;
        Obj("control").AddComponent<control>().pause = Obj("pause", active: false);
        Obj("Controlrun").AddComponent<Controlrun>();
        Obj("intro", "intro").AddComponent<CVintro>();
        Adsre ads = Obj("BTADS").AddComponent<Adsre>();
        // The ad button's BTADS field points at its own object.
        ads.BTADS = ads.gameObject;
        ads.ErrorCV = Obj("ErrorCV", active: false);

        // Each mover prefab starts on a side, at x 10 or -10, with its own tag. Each one is handed
        // to its spawner through the _capi field.
        Spawner<copycapi>("copycapi", Fish<capi1>("piranha", "piranha", 10, 0));
        Spawner<copycanho>("copycanho", Fish<canho>("canho", "canho", -10, 0));
        Spawner<loncopy>("loncopy", Fish<TrashMoverLeft>("lon", "lon", 10, 0));
        Spawner<raccopy>("raccopy", Fish<TrashMoverRight>("rac", "rac", -10, 0));
        Spawner<Instanca>("Instanca", Fish<caqua>("caqua", "caqua", -10, -2), 4);
        Spawner<Instanca>("Instanboom", Fish<ScrollRightTrap>("boom", "boom", -10, -1), 7);
        // The four prefabs start at 0,0. canho1 shares the canho tag with the swimmer above.
        Obj("Instanquai", "Untagged", 0, -3).AddComponent<Instanquai>().quai = new[] {
            Fish<cavang>("cavang", "cavang", 0, 0), Fish<ScrollLeftTrap>("cagai", "cagai", 0, 0),
            Fish<ScrollRightHazard>("camap", "camap", 0, 0), Fish<canho1>("canho1", "canho", 0, 0) };
        // The two walls tagged Ca stand at x -11 and 11, just beyond the spawn points at plus or
        // minus 10.
        Collider(Obj("wallL", "Ca", -11, -3));
        Collider(Obj("wallR", "Ca", 11, -3));

        Piece("nen", false);
        // InstanNen stands on the same row as its pieces. It gets the two background prefabs plus
        // vedich, with 3 for timeIn and 20 for time. desnen waits at x -12 on that row.
        InstanNen nen = Obj("InstanNen", "Untagged", 12, 3).AddComponent<InstanNen>();
        nen.backgroundPrefabs = new[] { Piece("nen1", true), Piece("nen2", true) };
        nen.vedich = Piece("vedich", true);
        nen.timeIn = 3;
        nen.time = 20;
        Collider(Obj("desnen", "desnen", -12, 3));
        Obj("smoke", "Untagged", 0, 4).AddComponent<SmokeDrift>().speed = 0.5f;
        // The enemy starts between the trai and phai markers at x -4 and 4.
        Collider(Obj("enemy", "Untagged", 0, 1)).AddComponent<Aienemy>().speed = 1;
        Collider(Obj("trai", "trai", -4, 1));
        Collider(Obj("phai", "phai", 4, 1));

        GameObject coins = Obj("Coins");
        coins.AddComponent<Text>();
        coins.AddComponent<AudioSource>();
        coins.AddComponent<CoinScore>();
        Collider(Obj("coin", "coin", 2, 2)).AddComponent<Coin>().CoinAdd = 1;
        Obj("EFFECTCOIN").AddComponent<EFFECTCOIN>();
        Obj("Ruadie").AddComponent<Ruadie>().time = 2;
        GameObject flower = Collider(Obj("flower", "Untagged", 3, 2));
        flower.AddComponent<Animator>();
        flower.AddComponent<FlowerController>();
        GameObject bar = Obj("timebar");
        bar.AddComponent<Image>();
        // The bar's imageTime points at its own object, whose Image fill appears in show output.
        bar.AddComponent<imageTime>().timeattackimage = bar;
    }

    static void Menurun()
    {
        GameObject coins = Obj("Coins");
        coins.AddComponent<Text>();
        coins.AddComponent<AudioSource>();
        // The note starts inactive.
        coins.AddComponent<CoinScore>().note = Obj("note", active: false);
        Label<ScoreBaove>("Baove");
        Label<Scden>("Den");
        Btmanager shop = Obj("Btmanager").AddComponent<Btmanager>();
        shop.CVaddcoin = Obj("CVaddcoin", active: false);
        shop.CVError = Obj("CVError", active: false);
        // The rewards script shares the shop's error panel object rather than getting one of its
        // own.
        Obj("AdsRewards").AddComponent<AdsRewards>().ErrorCv = shop.CVError;
    }

    /// <summary>
    /// One builder serves dapthu, dapthu1 and dapthu2, so all three scenes are built the same way.
    /// </summary>
    static void Dapthu()
    {
        // Camera.main is found by the MainCamera tag. ScreenToWorldPoint keeps this camera's z of
        // -10 in the points it returns.
        GameObject cam = Obj("Camera", "MainCamera");
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>();
        SCORETHU score = Label<SCORETHU>("Score");
        score.MAXSC = 5;
        score.wincv = Obj("wincv", active: false);
        Label<Timedapthu>("Time").over = Obj("over", active: false);
        Label<leveldapthu>("Level");
        Obj("controldapthu").AddComponent<controldapthu>();

        // The hammer prefab, with its collider and both scripts, becomes the player's
        // ProjectilePrefab.
        GameObject bua = Collider(Prefab("bua", "bua"));
        bua.AddComponent<Projectile>();
        bua.AddComponent<desbua>();
        Obj("player").AddComponent<playerdapthu>().ProjectilePrefab = bua;
        GameObject bam = Prefab("bam");
        // The two effect prefabs differ only in name and timeds: 1 for bam, 0.5 for hit.
        bam.AddComponent<desbam>().timeds = 1;
        GameObject hit = Prefab("hit");
        hit.AddComponent<desbam>().timeds = 0.5f;
        GameObject prefab = Prefab("mole", "thu");
        // This single array holds only the prefab and is shared by both moles below.
        GameObject[] thuins = { prefab };
        // The prefab and one live mole get the same setup. The prefab stays out of play, and the
        // live one is what Find returns for mole.
        foreach (GameObject o in new[] { prefab, Obj("mole", "thu") })
        {
            Collider(o).AddComponent<Animator>();
            o.AddComponent<AudioSource>();
            Target mole = o.AddComponent<Target>();
            mole.thuins = thuins;
            mole.HitEffects = new[] { hit };
            // When Instantiate copies the prefab, this reference to the prefab's own Transform is
            // redirected to the copy's. The thuins and HitEffects arrays stay shared with the
            // original.
            mole.pos = o.transform;
            mole.DIEBAM = bam;
        }
    }
}
