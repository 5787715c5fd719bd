// Plays the Unity engine's and the phone's part for wallPaper: builds the city as its scene would, sends Start,
// then relays each line of standard input ("Method argument") to HomeSwitch, as UnitySendMessage does,
// runs one second of frames and prints what the scene now shows.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the wallPaper scripts without the engine by building each level as the same fixed city and
/// driving it with messages. BuildCity returns the camera, which holds HomeSwitch, the glow and the
/// date text, at index 0, then the date, the traffic manager, three towers and five cars; Run,
/// Describe and the tests all take city[0] as the camera. Load sends Start only after the whole
/// city exists. Run sends each input line to the camera alone, and it rebuilds the city when the
/// message changed the loaded level name, because loading empties the static object list that tag
/// searches read.
/// </summary>
public static class WallpaperHost
{
    /// <summary>
    /// With deltaTime set to its inverse, one RunSecond is exactly one simulated second.
    /// </summary>
    const int FramesPerSecond = 60;

    public static GameObject[] BuildCity(string level)
    {
        Application.LoadLevel(level);
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 1, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<GlowEffect>();
        HomeSwitch home = camera.AddComponent<HomeSwitch>();
        home.fog01 = new Material();
        home.fog02 = new Material();
        home.cityBox = new Material();
        home.cityTile = new Material();
        home.bgFlat = new Material();
        home.forGround = new Material();
        home.cloud = new Material();
        GameObject date = new GameObject("Date");
        home._dateText = date.AddComponent<GUIText>();

        GameObject[] towers = Enumerable.Range(1, 3).Select(i => new GameObject("Tower " + i) { tag = "RotatingTopTower" }).ToArray();
        for (int i = 0; i < towers.Length; i++)
        {
            // i = 0, 1, 2 places the towers at x -4, 0, 4 and z 2, 3, 4.
            towers[i].transform.position = new Vector3(4 * i - 4, 3, 2 + i);
            towers[i].AddComponent<RotateTower>();
        }
        GameObject[] cars = Enumerable.Range(1, 5).Select(i => new GameObject("Car " + i)).ToArray();
        GameObject traffic = new GameObject("Traffic") { tag = "TrafficManager" };
        traffic.AddComponent<carMovments>().cars = cars;
        return new[] { camera, date, traffic }.Concat(towers).Concat(cars).ToArray();
    }

    public static void Send(GameObject[] city, string message)
    {
        foreach (GameObject o in city)
            o.SendMessage(message);
    }

    public static void RunSecond(GameObject[] city)
    {
        Time.deltaTime = 1f / FramesPerSecond;
        for (int frame = 0; frame < FramesPerSecond; frame++)
        {
            // In each frame, every object gets Update before any object gets LateUpdate.
            Send(city, "Update");
            Send(city, "LateUpdate");
        }
    }

    public static string Describe(GameObject[] city)
    {
        GameObject camera = city[0];
        HomeSwitch home = camera.GetComponent<HomeSwitch>();
        // Tag search sees only the active objects of the latest load, so this is Tower 1 of the
        // current city.
        GameObject tower = GameObject.FindGameObjectsWithTag("RotatingTopTower")[0];
        return string.Format(CultureInfo.InvariantCulture,
            "level {0} | camera x {1:F2} | date {2} | glow {3} | towers {4}, z angle {5:F1} | cityBox {6}, light speed {7} | cars active {8}",
            Application.loadedLevelName, camera.transform.position.x,
            home._dateText.enabled ? "on" : "off", camera.GetComponent<GlowEffect>().enabled ? "on" : "off",
            tower.GetComponent<RotateTower>().isEnabled ? "rotating" : "stopped", tower.transform.eulerAngles.z,
            home.cityBox.GetColor("_main_color"), home.cityBox.GetFloat("_speed_of_light"),
            GameObject.FindGameObjectsWithTag("TrafficManager")[0].GetComponent<carMovments>().cars.Count(c => c.activeSelf));
    }

    public static void Run(TextReader input, TextWriter output)
    {
        GameObject[] city = Load("city");
        string line;
        while ((line = input.ReadLine()) != null)
        {
            // Read before the message so that a changeScene sent by this line can be noticed.
            string level = Application.loadedLevelName;
            // An empty line sends nothing but still runs a second and prints.
            if (line.Length > 0)
            {
                // At most two parts: "ChangeColorTheme red" sends "red", the rest of a line keeps
                // its spaces, and a line without a space sends an empty string.
                string[] parts = line.Split(' ', 2);
                city[0].SendMessage(parts[0], parts.Length > 1 ? parts[1] : "");
            }
            if (Application.loadedLevelName != level)
                city = Load(Application.loadedLevelName);
            RunSecond(city);
            output.WriteLine(Describe(city));
        }
    }

    public static GameObject[] Load(string level)
    {
        GameObject[] city = BuildCity(level);
        Send(city, "Start");
        return city;
    }

    static void Main() => Run(Console.In, Console.Out);
}
