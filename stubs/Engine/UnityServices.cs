// Stands in for Unity's engine services (UnityEngine, UnityEngine.SceneManagement): Time, Debug, Input,
// 2D physics, Camera, Application, PlayerPrefs, Resources, Sprite, Texture2D, audio, Animator, scenes.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return PlayerLoop.Step; } }
        public static float time { get { return (float)PlayerLoop.now; } }
        /// <summary>
        /// Fixed at one third with no setter, whereas Unity lets maximumDeltaTime be set.
        /// </summary>
        public static float maximumDeltaTime { get { return 1f / 3f; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); Application.Raise(message + "", LogType.Log); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); Application.Raise(message + "", LogType.Error); }
    }

    public enum LogType { Error, Log }

    public enum KeyCode
    {
        RightShift = 303, LeftShift, RightControl, LeftControl,
        Mouse0 = 323
    }

    /// <summary>Input fed by the host (SetMousePosition/SetMouseButton/SetKey); edges last one frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>(),
            nextDown = new HashSet<KeyCode>(), nextUp = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }
        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return up.Contains(KeyCode.Mouse0 + button); }

        // Not Unity: the host feeds input here.
        public static void SetMousePosition(Vector3 position) { mousePosition = position; }
        public static void SetMouseButton(int button, bool isDown) { SetKey(KeyCode.Mouse0 + button, isDown); }
        public static void SetKey(KeyCode key, bool isDown)
        {
            if (isDown ? !held.Add(key) : !held.Remove(key)) return;
            (isDown ? nextDown : nextUp).Add(key);
        }

        internal static void NextFrame()
        {
            down.UnionWith(nextDown); up.UnionWith(nextUp);
            nextDown.Clear(); nextUp.Clear();
        }
        internal static void EndFrame() { down.Clear(); up.Clear(); }
        internal static void Clear() { held.Clear(); EndFrame(); nextDown.Clear(); nextUp.Clear(); mousePosition = Vector3.zero; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        internal virtual Vector2 Size { get { return Vector2.zero; } }

        /// <summary>
        /// Boxes stay axis-aligned because transform rotation is ignored, whereas Unity's
        /// BoxCollider2D turns with its transform.
        /// </summary>
        internal bool Contains(Vector2 p, Vector2 half = default(Vector2))
        {
            Vector3 s = transform.lossyScale, c = transform.position + Vector3.Scale(s, offset);
            return Math.Abs(p.x - c.x) < Math.Abs(Size.x * s.x) / 2 + half.x && Math.Abs(p.y - c.y) < Math.Abs(Size.y * s.y) / 2 + half.y;
        }
        internal bool Overlaps(Collider2D o)
        {
            Vector3 s = o.transform.lossyScale;
            return Contains(o.transform.position + Vector3.Scale(s, o.offset), new Vector2(Math.Abs(o.Size.x * s.x) / 2, Math.Abs(o.Size.y * s.y) / 2));
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 Size { get { return size; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        static List<Collider2D> Live()
        {
            var r = new List<Collider2D>();
            foreach (Component c in PlayerLoop.comps)
                if (c is Collider2D col && !c.destroyed && col.isActiveAndEnabled && !c.gameObject.IsAsset) r.Add(col);
            return r;
        }

        /// <summary>With a zero direction: the topmost (last created) collider containing the point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // The direction is never used and only the origin point is tested, whereas Unity casts
            // a ray along the direction and reports the first collider it meets.
            var hit = new RaycastHit2D();
            foreach (Collider2D c in Live())
                if (c.Contains(origin)) hit.collider = c;
            return hit;
        }

        /// <summary>OnTriggerEnter2D on both objects for each pair (one a trigger) that began to overlap.</summary>
        internal static void Contacts(HashSet<(int, int)> touching)
        {
            // Triggers fire without any Rigidbody2D and only on entry; Unity needs a Rigidbody2D
            // on one of the pair and also sends OnTriggerStay2D and OnTriggerExit2D.
            List<Collider2D> all = Live();
            var nowTouching = new HashSet<(int, int)>();
            var enter = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
                    nowTouching.Add((a.id, b.id));
                    if (!touching.Contains((a.id, b.id))) enter.Add((a, b));
                }
            touching.Clear();
            touching.UnionWith(nowTouching);
            foreach ((Collider2D a, Collider2D b) in enter)
            {
                foreach (Component c in a.gameObject.comps.ToArray()) if (c is MonoBehaviour m) PlayerLoop.Send(m, "OnTriggerEnter2D", b);
                foreach (Component c in b.gameObject.comps.ToArray()) if (c is MonoBehaviour m) PlayerLoop.Send(m, "OnTriggerEnter2D", a);
            }
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Camera.main never gives null here, since a camera is made on first use, whereas Unity
        /// returns null when no enabled camera is tagged MainCamera.
        /// </summary>
        static Camera _main;
        /// <summary>Screen and world coincide (no renderer).</summary>
        public static Camera main { get { return _main ?? (_main = new Camera()); } }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        internal static void Raise(string message, LogType type) { logMessageReceived?.Invoke(message, "", type); }

        static string _dataPath;

        /// <summary>The repo's src folder (the one holding Game.csproj); settable.</summary>
        public static string dataPath
        {
            get
            {
                // Unity's dataPath is the project's Assets folder and cannot be set; here it is
                // found by walking up from the app folder and the working folder, and it stays
                // null when no match is found.
                foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
                    for (var d = new DirectoryInfo(start); _dataPath == null && d != null; d = d.Parent)
                        if (File.Exists(Path.Combine(d.FullName, "src", "Game.csproj"))) _dataPath = Path.Combine(d.FullName, "src");
                return _dataPath;
            }
            set { _dataPath = value; }
        }

        public static string temporaryCachePath
        {
            get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "casino-cache")).FullName; }
        }
    }

    /// <summary>Kept in memory only.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        static T Get<T>(string key, T def) { return prefs.TryGetValue(key, out object v) && v is T t ? t : def; }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void DeleteAll() { prefs.Clear(); }
    }

    public static class Resources
    {
        /// <summary>A Sprite named after dataPath/Resources/path.png when that file exists; else null.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(Application.dataPath, "Resources", path + ".png");
            // Only Sprite loads, and only from a png file; every other type gives null, whereas
            // Unity loads any asset type stored under Resources.
            if (typeof(T) != typeof(Sprite) || !File.Exists(file)) return null;
            return new Sprite { name = Path.GetFileNameWithoutExtension(file) } as T;
        }
    }

    public sealed class Sprite : Object { }

    /// <summary>Pixels kept bottom row first, as in Unity.</summary>
    public class Texture2D : Object
    {
        Color32[] pixels;
        public int width { get; }
        public int height { get; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = new Color32(205, 205, 205, 255);
        }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var r = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    r[j * blockWidth + i] = pixels[(y + j) * width + x + i];
            return r;
        }
        public void SetPixels(Color[] colors) { SetPixels32(Array.ConvertAll(colors, c => (Color32)c)); }
        public void SetPixels32(Color32[] colors)
        {
            if (colors.Length < pixels.Length) throw new ArgumentException("Texture2D.SetPixels32: size of data to be filled was smaller than the texture.");
            Array.Copy(colors, pixels, pixels.Length);
        }
        /// <summary>
        /// Empty because pixels are read and written in memory directly; Unity uploads the changed
        /// pixels to the GPU here.
        /// </summary>
        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            var rgba = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    Color32 c = pixels[(height - 1 - y) * width + x];
                    int o = (y * width + x) * 4;
                    rgba[o] = c.r; rgba[o + 1] = c.g; rgba[o + 2] = c.b; rgba[o + 3] = c.a;
                }
            using (var ms = new MemoryStream())
            {
                new ImageWriter().WritePng(rgba, width, height, ColorComponents.RedGreenBlueAlpha, ms);
                return ms.ToArray();
            }
        }
    }

    public sealed class AudioClip : Object
    {
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            // The lengthSamples, channels, frequency and stream arguments are ignored and the clip
            // holds only its name, unlike Unity's, which sizes its sample data from them.
            return new AudioClip { name = name };
        }
    }

    /// <summary>Plays nothing.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public void Play() { }
        public void Stop() { }
    }

    /// <summary>Animates nothing.</summary>
    public class Animator : Behaviour
    {
        public void Play(string stateName) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static Scene active = new Scene { name = "" };
        static int pending = -1;
        static bool loading;
        internal static bool building;

        public static Scene GetActiveScene() { return active; }

        // Not Unity: the host registers each scene's builder; build index = registration order.
        public static void AddScene(string name, Action build)
        {
            int i = scenes.FindIndex(s => s.name == name);
            if (i < 0) scenes.Add((name, build));
            else scenes[i] = (name, build);
        }

        public static void LoadScene(string sceneName)
        {
            int i = scenes.FindIndex(s => s.name == sceneName);
            if (i < 0) Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
            else LoadScene(i);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= scenes.Count)
            {
                Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded.");
                return;
            }
            pending = sceneBuildIndex;
            // Outside a frame the scene loads at once, whereas Unity always finishes LoadScene in
            // the next frame.
            if (!PlayerLoop.inFrame) LoadPending();
        }

        /// <summary>Destroys what is not kept, builds the scene (no Awake while building), then wakes it.</summary>
        internal static void LoadPending()
        {
            if (loading) return;
            loading = true;
            try { Load(); }
            finally { loading = building = false; }
        }

        static void Load()
        {
            while (pending >= 0)
            {
                int index = pending;
                pending = -1;
                foreach (GameObject go in PlayerLoop.gos.ToArray())
                    if (!go.destroyed && go.transform.parent == null && !go.keep && !go.asset) PlayerLoop.DestroyNow(go);
                active = new Scene { name = scenes[index].name };
                building = true;
                scenes[index].build();
                building = false;
                var all = new List<MonoBehaviour>();
                foreach (Component c in PlayerLoop.comps.ToArray())
                    if (c is MonoBehaviour b && !b.destroyed && !b.gameObject.IsAsset) all.Add(b);
                PlayerLoop.WakeAll(all);
            }
        }

        internal static void Clear()
        {
            active = new Scene { name = "" };
            pending = -1;
        }
    }
}
