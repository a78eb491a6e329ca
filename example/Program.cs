// The engine's part: builds the race scene in code, then plays typed lines (see README).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Set by each LoadRace and read by Play's status line, so LoadRace must run before any Play.
    /// </summary>
    static AnimationFinished race;

    public static void Main()
    {
        LoadRace();
        // Plays each input line in turn until Console.ReadLine returns null at end of input.
        for (string line; (line = Console.ReadLine()) != null;)
            Play(line);
    }

    public static void LoadRace()
    {
        // Engine.Load calls OnDestroy on the previous scene and resets time to 0 and timeScale to
        // 1 before building, so a reload starts over.
        Engine.Load(() =>
        {
            new GameObject("HEYZAPADS").AddComponent<HEYZAPADS>();
            Transform canvas = new GameObject("RCCCanvas").transform;
            for (int i = 0; i < 12; i++)
            {
                GameObject panel = new GameObject("Panel" + i);
                panel.transform.SetParent(canvas);
                // Panels 5 and 8 start hidden and the other ten shown.
                panel.SetActive(i != 5 && i != 8);
            }
            GameObject countdown = new GameObject("Countdown");
            race = countdown.AddComponent<AnimationFinished>();
            race.cdt = countdown.AddComponent<Animator>();
            // The stub Animator's normalizedTime is elapsed time over this length, so it reaches
            // 0.5 at 3.9 s.
            race.cdt.length = 7.8f;
            race.carControllers = new GameObject("Car").AddComponent<RCC_CarControllerV3>();
            race.timerText = canvas.GetChild(5).gameObject.AddComponent<Text>();
            GameObject camera = new GameObject("MenuCamera");
            camera.AddComponent<Animator>();
            camera.AddComponent<CameraAnimation>().youranimatableObject = camera;
            new GameObject("Pause").AddComponent<Pause>();
            new GameObject("Resume").AddComponent<Resume>();
            new GameObject("VungleAds").AddComponent<VungleAds>();
        });
        Engine.Frame(0f); // the first frame comes before any button can be pressed
    }

    public static void Play(string line)
    {
        // A number plays that many seconds in 0.1 s frames: "2.5" gives 25 frames, but
        // half-to-even rounding turns "0.25" into 2. Other text is invoked as a public method
        // declared on each script's own class, over a list fixed before any call.
        if (float.TryParse(line, out float seconds))
            for (int i = 0; i < Math.Round(seconds * 10); i++)
                Engine.Frame(0.1f);
        else
            foreach (MonoBehaviour script in Engine.objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
                script.GetType().GetMethod(line, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)?.Invoke(script, null);
        // Find skips inactive objects, so RCCCanvas has to stay active.
        Transform canvas = GameObject.Find("RCCCanvas").transform;
        var shown = Enumerable.Range(0, 12).Where(i => canvas.GetChild(i).gameObject.activeSelf);
        Console.WriteLine($"t={Time.time:0.0} timer={race.timerText.text} timeScale={Time.timeScale} shown={string.Join(",", shown)} engine={race.carControllers.engineRunning}");
    }
}
