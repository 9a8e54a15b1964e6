// Stand-in for the Unity engine: application, saved preferences, audio, animation, canvas,
// colliders, input and the attributes the scripts carry. Sound and links are printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("[opens " + url + "]");
        public static void Quit() => Engine.quitRequested = true;
    }

    /// <summary>Keys with int or float values, written through to the file named by the host.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        internal static void Open(string path)
        {
            values.Clear();
            file = path;
            if (file == null || !File.Exists(file)) return;
            foreach (var parts in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                values[parts[0]] = parts[1] == "i"
                    ? (object)int.Parse(parts[2], CultureInfo.InvariantCulture)
                    : float.Parse(parts[2], CultureInfo.InvariantCulture);
        }

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);

        static void Set(string key, object value)
        {
            values[key] = value;
            if (file == null) return;
            File.WriteAllLines(file, values.Select(p => string.Join("\t", p.Key, p.Value is int ? "i" : "f",
                ((IFormattable)p.Value).ToString(null, CultureInfo.InvariantCulture))));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AudioClip : Object { }

    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        public bool playOnAwake = true;

        /// <summary>Plays the clip of a play-on-awake source; at load this waits for the Start calls.</summary>
        internal void OnEnable()
        {
            if (Engine.started && playOnAwake && clip != null) Play();
        }

        public void Play() => Console.WriteLine(FormattableString.Invariant($"[music: {clip.name} at volume {volume:0.##}]"));
        public void PlayOneShot(AudioClip oneShot) => Console.WriteLine(FormattableString.Invariant($"[sound: {oneShot.name} at volume {volume:0.##}]"));
    }

    /// <summary>
    /// Plays its clip, a list of timed method events, from 0 each time it becomes enabled on an
    /// active object; each event calls that method on the components of its object.
    /// </summary>
    public class Animator : Behaviour
    {
        public (float time, string method)[] clip = new (float, string)[0];
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        bool playing;
        float clock;
        int next;

        public void SetInteger(string name, int value) => integers[name] = value;

        internal void Tick()
        {
            if (isActiveAndEnabled && !playing) clock = next = 0;
            playing = isActiveAndEnabled;
            if (!playing) return;
            clock += Time.deltaTime;
            while (playing && next < clip.Length && clip[next].time <= clock + 1e-4f)
            {
                string method = clip[next++].method;
                foreach (var b in gameObject.components.OfType<MonoBehaviour>().ToArray()) Engine.Call(b, method);
                playing = isActiveAndEnabled;
            }
        }
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
    }

    public class Collider : Component { }

    public class WheelCollider : Collider { }

    public class Collision
    {
        public Collision(Collider collider) { this.collider = collider; }
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public static class Input
    {
        public static bool GetMouseButton(int button) => button == 0 && Engine.mouseDown;
        public static float GetAxis(string axisName) => axisName == "Mouse X" ? Engine.mouseX : 0;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
