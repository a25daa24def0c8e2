// Plain stand-ins of the Unity 4 engine's static services that src/ calls, written for this project:
// time, random numbers, ray casts, the screen, input, immediate-mode GUI buttons, the application,
// saved preferences and the log. The Host sets what a player or a device would.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float smoothDeltaTime { get { return deltaTime; } }
    }

    public static class Random
    {
        internal static System.Random rng = new System.Random(0);

        // The int form excludes max; with min above max it returns a value in (max, min].
        public static int Range(int min, int max)
        {
            if (min == max) return min;
            return min < max ? rng.Next(min, max) : max + 1 + rng.Next(min - max);
        }

        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    public struct RaycastHit
    {
        internal float _distance;
        internal Vector3 _point;
        internal Transform _transform;
        public float distance { get { return _distance; } }
        public Vector3 point { get { return _point; } }
        public Transform transform { get { return _transform; } }
    }

    public static class Physics
    {
        // Tests the enabled colliders as boxes of their transform's position and scale; a box the ray
        // starts in is not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            Vector3 d = direction.normalized;
            float best = float.MaxValue;
            foreach (GameObject g in Host.objects)
            {
                Collider c = g.collider;
                if (g.destroyed || c == null || !c.enabled) continue;
                Vector3 min = g.transform.position - Vector3.Scale(g.transform.lossyScale, new Vector3(0.5f, 0.5f, 0.5f));
                Vector3 max = g.transform.position + Vector3.Scale(g.transform.lossyScale, new Vector3(0.5f, 0.5f, 0.5f));
                float near = 0, far = float.MaxValue;
                bool inside = true, miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    float o = i == 0 ? origin.x : i == 1 ? origin.y : origin.z;
                    float v = i == 0 ? d.x : i == 1 ? d.y : d.z;
                    float lo = i == 0 ? min.x : i == 1 ? min.y : min.z;
                    float hi = i == 0 ? max.x : i == 1 ? max.y : max.z;
                    if (o < lo || o > hi) inside = false;
                    if (Mathf.Abs(v) < 1e-9f) { miss = o < lo || o > hi; continue; }
                    float t1 = (lo - o) / v, t2 = (hi - o) / v;
                    near = Mathf.Max(near, Mathf.Min(t1, t2));
                    far = Mathf.Min(far, Mathf.Max(t1, t2));
                }
                if (miss || inside || near > far || near >= best) continue;
                best = near;
                hitInfo = new RaycastHit { _distance = near, _point = origin + d * near, _transform = g.transform };
            }
            return best < float.MaxValue;
        }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1024;
        public static int height { get; internal set; } = 768;
        public static bool showCursor { get; set; } = true;
        public static bool fullScreen { get; set; }

        internal static int pendingWidth, pendingHeight;

        // As in the engine, the new size takes effect when the current frame ends.
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            pendingWidth = width;
            pendingHeight = height;
            fullScreen = fullscreen;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; internal set; }
        public Vector2 deltaPosition { get; internal set; }
        public TouchPhase phase { get; internal set; }
    }

    public static class Input
    {
        internal static List<Touch> touches = new List<Touch>();
        internal static HashSet<string> buttons = new HashSet<string>();

        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
    }

    // Immediate-mode GUI: a control answers true in the OnGUI pass after the Host clicks it by its
    // label or its texture. Every control drawn is kept for the frame, with its place.
    public static class GUI
    {
        internal static readonly List<object> clicks = new List<object>();
        internal static readonly List<KeyValuePair<Rect, object>> drawn = new List<KeyValuePair<Rect, object>>();

        static bool Draw(Rect position, object content)
        {
            drawn.Add(new KeyValuePair<Rect, object>(position, content));
            return clicks.Contains(content);
        }

        public static bool Button(Rect position, string text) { return Draw(position, text); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Draw(position, text); }
        public static bool Button(Rect position, Texture image) { return Draw(position, image); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Draw(position, image); }
        public static bool Toggle(Rect position, bool value, string text) { return Draw(position, text) ? !value : value; }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, LinuxPlayer, IPhonePlayer, Android }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.LinuxPlayer;
        public static bool isWebPlayer { get { return false; } }
        // The program does not run in a web page, so it has no page address.
        public static string absoluteURL { get { return ""; } }

        public static NetworkReachability internetReachability
        {
            get
            {
                return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()
                    ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
            }
        }

        public static void LoadLevel(string name) { Host.levelsLoaded.Add(name); }
        public static void OpenURL(string url) { Host.urlsOpened.Add(url); }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static bool HasKey(string key) { return ints.ContainsKey(key); }
        public static void DeleteKey(string key) { ints.Remove(key); }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Host.log.Add(message == null ? "Null" : message.ToString());
        }

        public static void DrawLine(Vector3 start, Vector3 end) { }
    }
}
