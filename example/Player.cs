// The example host: it plays the engine's part for the scripts, building each scene that Application.LoadLevel
// asks for and running its frames, driven by commands typed one a line.
using System;
using System.Linq;
using UnityEngine;

public static class Player
{
    static int built;

    public static void Main()
    {
        Load(0);
        Console.WriteLine(Status());
        for (string line; Application.isPlaying && (line = Console.ReadLine()) != null;)
            Console.WriteLine(Do(line));
    }

    // Builds scene `level` anew: 0 the main menu, 1 mission and 6 training selection, any other a game level.
    public static void Load(int level)
    {
        Application.LoadLevel(built = level);
        GameObject.all.Clear();
        if (level == 0 || level == 1 || level == 6)
            Inspect(new GameObject("Menu").AddComponent(level == 0 ? typeof(MainMenu) : level == 1 ? typeof(levelselection) : typeof(traininglevelselection)));
        else
        {
            for (int i = 1; i <= 3; i++)
                new GameObject("roof spawner " + i) { tag = "spqwner_roof_zombie_" + i };
            GameObject blood = new GameObject("blood sheet") { tag = "layer" };
            blood.AddComponent(typeof(GUITexture));
            blood.AddComponent(typeof(BloodAnim));
            new GameObject("InterstitialPrefab").AddComponent(typeof(InterstitialAds));
            new GameObject("gun view") { tag = "gunView" };
            new GameObject("joystick") { tag = "joyStick" };
            Inspect(new GameObject("UI").AddComponent(typeof(UI)));
        }
        Send("Awake", "Start");
    }

    // Sends each message in turn to every object of the scene; inactive ones take none.
    static void Send(params string[] messages)
    {
        foreach (string message in messages)
            foreach (GameObject o in GameObject.all.ToArray())
                o.SendMessage(message);
    }

    // Gives what the inspector would: blank textures and styles named after their fields, and a menu's Play_game and Buttons.
    static void Inspect(Component script)
    {
        foreach (var f in script.GetType().GetFields())
            if (f.FieldType == typeof(Texture))
                f.SetValue(script, new Texture { name = f.Name });
            else if (f.FieldType == typeof(GUIStyle))
                f.SetValue(script, new GUIStyle { name = f.Name });
            else if (f.Name == "Play_game" || f.Name == "Buttons")
                f.SetValue(script, new GameObject(f.Name));
    }

    // One command: screen W H, tap X Y, key Escape, wait S. Each runs one frame, wait S seconds of them.
    public static string Do(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        switch (w.FirstOrDefault())
        {
            case "screen": Screen.SetResolution(int.Parse(w[1]), int.Parse(w[2]), true); break;
            case "tap": Input.touch = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0); break;
            case "key": Input.down = Enum.Parse<KeyCode>(w[1]); break;
            case "wait": frames = (int)Math.Round(float.Parse(w[1]) / Time.deltaTime); break;
            default: return "commands: screen W H, tap X Y, key Escape, wait S";
        }
        for (; frames > 0; frames--)
            Frame();
        return Status();
    }

    static void Frame()
    {
        GUI.drawn.Clear();
        Send("FixedUpdate", "Update", "OnGUI");
        Input.down = null;
        Input.touch = null;
        if (Application.loadedLevel != built)
            Load(Application.loadedLevel);
    }

    static string Status()
    {
        var inset = GameObject.all.Select(o => o.GetComponent(typeof(GUITexture))).OfType<GUITexture>().FirstOrDefault();
        return "scene " + Application.loadedLevel + (Application.isPlaying ? "" : ", quit") + ", url " + Application.openedURL
            + ", interstitials " + InterstitialAds.requests + ", quality " + QualitySettings.GetQualityLevel()
            + ", timeSpawn " + SpawnerRoof.timeSpawn + "\n  drawn: " + string.Join(" | ", GUI.drawn) + "\n  "
            + string.Join(", ", GameObject.all.Select(o => o.name + (o.active ? " on" : " off")))
            + (inset == null ? "" : "\n  blood sheet pixelInset " + inset.pixelInset);
    }
}
