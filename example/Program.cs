// The start: a console host that plays Unity's part. It builds the scenes of Scenes.cs, runs frames
// when told to and delivers button presses, animation events, contacts and taps typed on standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Scenes.Register appends to the build list, so this flag keeps a second Start from adding
    /// every scene again after the first eleven.
    /// </summary>
    static bool registered;

    /// <summary>Starts the game from its first scene, with the saved settings read again.</summary>
    public static void Start()
    {
        if (!registered) Scenes.Register();
        registered = true;
        Engine.Boot();
    }

    public static void Run(string line, TextWriter output)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        try
        {
            switch (w[0])
            {
                case "wait" when w.Length == 2:
                    // Seconds become whole frames of Engine.FrameTime: wait 1 gives 1 / 0.02 = 50
                    // frames and wait 0.5 gives 25. The loop stops early once a script calls
                    // Application.Quit.
                    for (int n = (int)Math.Round(Number(w[1]) / Engine.FrameTime); n > 0 && !Engine.Quitted; n--) Engine.Frame();
                    return;
                case "press" when w.Length >= 3:
                    GameObject o = Active(w[1], output);
                    // The optional fourth word is the single argument, which SendMessage converts
                    // to the method's parameter type. A missing object is reported by Active, so
                    // only the missing method is reported here.
                    if (o != null && !o.SendMessage(w[2], w.Length > 3 ? w[3] : null)) output.WriteLine(w[1] + " has no method " + w[2]);
                    return;
                case "touch" when w.Length == 3:
                    GameObject a = Active(w[1], output), b = Active(w[2], output);
                    // Both names are looked up before either object gets the contact, so an
                    // unknown name leaves both sides untouched.
                    if (a != null && b != null) Engine.Touch(a, b);
                    return;
                case "click" when w.Length == 3:
                    // These are screen pixels, not world units. The tap counts as a button press
                    // only during the next frame, so a wait must follow before any script sees it.
                    Engine.Tap(Number(w[1]), Number(w[2]));
                    return;
                case "show" when w.Length == 1:
                    Show(output);
                    return;
            }
            // This is also reached by a known command with the wrong number of words, because its
            // when clause fails.
            output.WriteLine("unknown command: " + line);
        }
        catch (Exception e)
        {
            // Methods called by reflection throw TargetInvocationException, so its inner message
            // is the useful one. A bad number gives float.Parse's FormatException, which has no
            // inner exception.
            output.WriteLine(line + ": " + (e.InnerException ?? e).Message);
        }
    }

    /// <summary>
    /// The invariant culture makes 0.5 parse the same whatever the machine's culture is.
    /// </summary>
    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    static GameObject Active(string name, TextWriter output)
    {
        GameObject o = Engine.Find(name);
        if (o == null) output.WriteLine("no active object " + name);
        return o;
    }

    static void Show(TextWriter output)
    {
        output.WriteLine("scene " + SceneManager.GetActiveScene().name);
        // Inactive objects are skipped. Prefabs were taken out of Engine.Objects, so they never
        // appear here.
        foreach (GameObject o in Engine.Objects.Where(o => o.activeSelf).ToList())
        {
            // Each line gives the name and position to two decimals, then whichever of text,
            // color, fill, value and triggers apply, for example Score 0 0 text=3.
            string s = string.Format(CultureInfo.InvariantCulture, "{0} {1:0.##} {2:0.##}", o.name, o.transform.position.x, o.transform.position.y);
            Text text = o.GetComponent<Text>();
            // Color has no Equals override, so this compares all four fields, and the color is
            // printed only when it differs from white.
            if (text != null) s += " text=" + text.text + (text.color.Equals(Color.white) ? "" : " color=" + text.color);
            Image image = o.GetComponent<Image>();
            if (image != null) s += string.Format(CultureInfo.InvariantCulture, " fill={0:0.##}", image.fillAmount);
            Slider slider = o.GetComponent<Slider>();
            if (slider != null) s += string.Format(CultureInfo.InvariantCulture, " value={0:0.##}", slider.value);
            Animator animator = o.GetComponent<Animator>();
            // Stub triggers pile up until Rebind, so this lists every trigger set since then.
            if (animator != null && animator.triggers.Count > 0) s += " triggers=" + string.Join(",", animator.triggers);
            output.WriteLine(s);
        }
    }
}

public static class Program
{
    public static void Main()
    {
        Host.Start();
        // Input ends on a quit line, on end of input, or once a script has quit the game.
        string line;
        while (!Engine.Quitted && (line = Console.ReadLine()) != null && line.Trim() != "quit") Host.Run(line, Console.Out);
    }
}
