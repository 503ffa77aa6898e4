// A plain stand-in for the Unity engine, with nothing drawn: the members that the scripts call, and frames run by the example.
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;
using N = System.Numerics;

namespace UnityEngine;

public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 left => -right;
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 down => -up;
    public static Vector3 operator -(Vector3 v) => new(-v.x, -v.y, -v.z);
    public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
}

public struct Quaternion {
    public float x, y, z, w;
    internal const float Radians = MathF.PI / 180;
    public static implicit operator N.Quaternion(Quaternion q) => new(q.x, q.y, q.z, q.w);
    public static implicit operator Quaternion(N.Quaternion q) => new() { x = q.X, y = q.Y, z = q.Z, w = q.W };
    public static Quaternion Euler(Vector3 e) => N.Quaternion.CreateFromYawPitchRoll(e.y * Radians, e.x * Radians, e.z * Radians);
    public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => N.Quaternion.Lerp(a, b, t);
    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => N.Quaternion.Slerp(a, b, t);
    public static Quaternion LookRotation(Vector3 forward, Vector3 up) =>
        N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -forward, up));
}

public static class Mathf { public const float Infinity = float.PositiveInfinity; }
public struct Rect { public Rect(float x, float y, float width, float height) { } }
public static class Screen { public const int width = 640, height = 480; }
/// <summary>
/// Fixed at 1/60 s, unlike Unity, where deltaTime is the measured length of the last frame.
/// </summary>
public static class Time { public const float deltaTime = 1f / 60; }

public static class Input {
    public static Vector3 mousePosition;
    internal static string under;
    static bool held, wasHeld;
    static float lastY;

    // The example's input for a frame.
    public static void Set(string under, float y, bool down) {
        Input.under = under;
        lastY = mousePosition.y;
        mousePosition = new(0, y, 0);
        wasHeld = held;
        held = down;
    }
    public static bool GetMouseButton(int button) => held;
    public static bool GetMouseButtonUp(int button) => wasHeld && !held;
    /// <summary>
    /// The axis name is ignored here: every axis reports a tenth of the vertical mouse change since
    /// the last input line. Unity instead reads axes set up in its input settings.
    /// </summary>
    public static float GetAxis(string axis) => (mousePosition.y - lastY) * 0.1f;
}

public static class GUILayout {
    static bool Over(string text) => Regex.Replace(text, "<[^>]*>", "") == Input.under;
    public static bool Button(string text) => Over(text) && Input.GetMouseButtonUp(0);
    public static bool RepeatButton(string text) => Over(text) && Input.GetMouseButton(0);
    public static void BeginArea(Rect area) { }
    public static void EndArea() { }
    public static void BeginVertical() { }
    public static void EndVertical() { }
    public static void BeginHorizontal() { }
    public static void EndHorizontal() { }
    public static void FlexibleSpace() { }
}

public struct Ray { }
public struct RaycastHit { public Transform transform; }

public static class Physics {
    public static bool Raycast(Ray ray, out RaycastHit hit, float distance) {
        // The ray and distance are ignored: the hit is whichever scene object is named by the
        // current input word. Unity instead casts the ray against colliders.
        hit = new() { transform = Application.scene.Find(o => o.name == Input.under)?.transform };
        return hit.transform != null;
    }
}

public class GameObject {
    public string name, tag = "Untagged";
    public Transform transform;
    public AudioSource audio;
    public Light light;
    public ParticleSystem particleSystem;
    public ParticleEmitter particleEmitter;

    public GameObject(string name) {
        this.name = name;
        transform = new() { gameObject = this };
        Application.scene.Add(this);
    }
    public T AddComponent<T>() where T : MonoBehaviour, new() {
        T behaviour = new() { gameObject = this };
        Application.behaviours.Add(behaviour);
        return behaviour;
    }
}

public class Transform {
    public GameObject gameObject;
    public Vector3 position;
    public Quaternion rotation = N.Quaternion.Identity;
    public Vector3 forward => N.Vector3.Transform(N.Vector3.UnitZ, rotation);
    public Vector3 up => N.Vector3.Transform(N.Vector3.UnitY, rotation);

    public void RotateAround(Vector3 point, Vector3 axis, float degrees) {
        N.Quaternion turn = N.Quaternion.CreateFromAxisAngle(axis, degrees * Quaternion.Radians);
        position = point + N.Vector3.Transform((N.Vector3)position - point, turn);
        rotation = turn * rotation;
    }
}

public class MonoBehaviour {
    public GameObject gameObject;
    internal bool started;
    public Transform transform => gameObject.transform;
    public AudioSource audio => gameObject.audio;

    public void StartCoroutine(string method) => Application.Resume((IEnumerator)Call(method));
    internal object Call(string method) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Camera : MonoBehaviour {
    public static Camera main;
    public Ray ScreenPointToRay(Vector3 position) => new();
}

public class AudioClip { public string name; }
public class AudioSource {
    public AudioClip clip;
    /// <summary>
    /// Does nothing here, while Unity's AudioSource.Play starts the clip.
    /// </summary>
    public void Play() { }
}
public class Light { public float range; }
public class ParticleSystem {
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}
public class ParticleEmitter { public bool emit; }
public class WaitForSeconds(float seconds) { internal float seconds = seconds; }

public static class Resources {
    public static object Load(string path) => File.Exists(AppContext.BaseDirectory + "Assets/Resources/" + path + ".wav")
        ? new AudioClip { name = Path.GetFileName(path) } : null;
}

public static class Application {
    public static Dictionary<string, Action> levels = new();
    public static bool quitting;
    internal static List<GameObject> scene = new();
    internal static List<MonoBehaviour> behaviours = new();
    static List<(IEnumerator routine, int due)> waiting = new();
    static string next;
    static int frame;

    public static void LoadLevel(string name) => next = name;
    public static void Quit() => quitting = true;

    // Drops every object of the scene and builds the level again.
    public static void Load(string name) {
        scene.Clear();
        behaviours.Clear();
        waiting.Clear();
        next = null;
        levels[name]();
    }

    internal static void Resume(IEnumerator routine) {
        // Each yielded value is cast to WaitForSeconds, so yielding null throws here, while Unity
        // resumes such a coroutine after one frame.
        if (routine.MoveNext()) waiting.Add((routine, frame + (int)MathF.Round(((WaitForSeconds)routine.Current).seconds / Time.deltaTime)));
    }

    public static void Frame() {
        if (next != null) Load(next);
        MonoBehaviour[] all = behaviours.ToArray();
        foreach (MonoBehaviour b in all) if (!b.started) { b.started = true; b.Call("Start"); }
        foreach (MonoBehaviour b in all) b.Call("Update");
        foreach (MonoBehaviour b in all) b.Call("OnGUI");
        foreach (var w in waiting.ToArray()) if (frame >= w.due) { waiting.Remove(w); Resume(w.routine); }
        frame++;
    }
}
