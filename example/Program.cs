// Does the Unity player's part and no more: builds the level "stage", runs a frame
// for each input line, "NAME Y" or "NAME Y down", and prints what the screen shows.
using UnityEngine;

public class Program {
    /// <summary>
    /// These are set again by each call of Stage, so after a reload they point at the new objects
    /// that Run prints.
    /// </summary>
    static GameObject camera, zippo, lid, cam;
    static FlintWheel wheel;

    static void Main() => Run(Console.In, Console.Out);

    public static void Run(TextReader input, TextWriter output) {
        // Application.Load empties the scene lists and then calls Stage, so every load, this first
        // one included, builds fresh objects.
        Application.levels["stage"] = Stage;
        Application.Load("stage");
        string line;
        // Quitting is tested before the next read, so once Application.Quit has set it, no further
        // input line is read.
        while (!Application.quitting && (line = input.ReadLine()) != null) {
            string[] word = line.Split(' ');
            Input.Set(word[0], float.Parse(word[1]), word.Length > 2 && word[2] == "down");
            Application.Frame();
            Vector3 c = camera.transform.position;
            output.WriteLine(FormattableString.Invariant(
                $"lid {(Status.IsLidOpen ? "open" : "shut")} {Angle(lid)} {lid.audio.clip?.name ?? "none"} | cam {Angle(cam)} | zippo {Angle(zippo)} | sparks {On(wheel.sparks.particleEmitter.emit)} | fire {On(wheel.fire.particleSystem.isPlaying)} | light {wheel.fireLight.light.range} | camera {c.x:F1} {c.y:F1} {c.z:F1}"));
        }
    }

    static string On(bool on) => on ? "on" : "off";

    /// <summary>
    /// Gives the turn angle in degrees as 2·acos|w|. The identity rotation (w = 1) gives 0, and w ≈
    /// 0.707 gives 90. Abs treats q and -q alike, and Min keeps rounding above 1 from making Acos
    /// return NaN.
    /// </summary>
    static int Angle(GameObject o) => (int)Math.Round(2 * Math.Acos(Math.Min(1, Math.Abs(o.transform.rotation.w))) * 180 / Math.PI);

    static GameObject Part(string name) => new GameObject(name) { tag = name, audio = new() };

    static void Stage() {
        camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        Camera.main = camera.AddComponent<Camera>();
        zippo = new GameObject("Zippo");
        zippo.AddComponent<Zippo>();
        camera.AddComponent<CameraUI>().zippo = zippo;
        lid = Part("Lid");
        lid.AddComponent<Lid>();
        cam = new GameObject("Cam");
        cam.AddComponent<Cam>().lid = lid;
        // AddComponent only registers a behaviour, and its Start waits for the first Frame, so the
        // sparks, fire and light parts wired in below are set by then.
        wheel = Part("FlintWheel").AddComponent<FlintWheel>();
        wheel.sparks = new GameObject("Sparks") { particleEmitter = new() };
        wheel.fire = new GameObject("Fire") { particleSystem = new() };
        wheel.fireLight = new GameObject("Light") { light = new() };
    }
}
