// Stand-in for the game engine's services and built-in components: time, log, application, resources, remote
// settings, web requests, physics queries (a stand-in world has no colliders), and the plain components the
// scripts hold (animator, particles, renderers, camera, audio, text mesh).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the engine's static services and plain components so the scripts run as an ordinary
    /// .NET program. Time moves only when Advance is called: deltaTime is the step scaled by
    /// timeScale and is added to time, while realtimeSinceStartup gets the unscaled step. Settings,
    /// remote flags and resources come from environment variables and files beside the build, and
    /// several components only record or log what they are told.
    /// </summary>
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale = 1f;
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            realtimeSinceStartup += dt;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("[warning] " + message); }
        public static void LogError(object message) { Console.WriteLine("[error] " + message); }
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
        Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }

    public static class Application
    {
        public static string identifier = "com.example.idleclicker";
        /// <summary>
        /// This stub always reports Android, whatever the host; Unity reports the platform it
        /// actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "idle-clicker");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>The device language, taken from the process's culture (LANG).</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LC_ALL");
                if (string.IsNullOrEmpty(lang)) lang = Environment.GetEnvironmentVariable("LANG");
                if (string.IsNullOrEmpty(lang)) lang = System.Globalization.CultureInfo.CurrentUICulture.Name;
                string code = lang.Split('_', '-', '.')[0].ToLowerInvariant();
                if (code == "zh") return SystemLanguage.Chinese;
                foreach (System.Globalization.CultureInfo c in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures))
                {
                    SystemLanguage found;
                    if (c.TwoLetterISOLanguageName == code && Enum.TryParse(c.EnglishName.Split(' ')[0], out found)) return found;
                }
                return SystemLanguage.Unknown;
            }
        }

        /// <summary>
        /// This stub only logs the URL, while Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
        /// <summary>
        /// This stub only logs the name, while Unity loads that scene.
        /// </summary>
        public static void LoadLevel(string name) { Debug.Log("Application.LoadLevel: " + name); }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// This stub gives the lowercased machine name, so unlike Unity's identifier two hosts with
        /// the same name share it.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Environment.MachineName.ToLowerInvariant(); } }
    }

    /// <summary>Values from the JSON file named by UNITY_REMOTE_SETTINGS; a key it lacks is false.</summary>
    public static class RemoteSettings
    {
        public static bool GetBool(string key)
        {
            string file = Environment.GetEnvironmentVariable("UNITY_REMOTE_SETTINGS");
            if (string.IsNullOrEmpty(file) || !File.Exists(file)) return false;
            System.Text.Json.JsonElement value;
            return System.Text.Json.JsonDocument.Parse(File.ReadAllText(file)).RootElement.TryGetProperty(key, out value)
                && value.ValueKind == System.Text.Json.JsonValueKind.True;
        }
    }

    /// <summary>Loads from the Resources folder copied beside the build.</summary>
    public static class Resources
    {
        static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static Object Load(string path) { return Load<Object>(path); }
        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? string.Empty);
            if (!Directory.Exists(dir)) return null;
            string file = Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault();
            return file == null ? null : Make(typeof(T), file) as T;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir).OrderBy(f => NumberIn(f)).ThenBy(f => f)
                .Select(f => Make(typeof(T), f) as T).Where(o => o != null).ToArray();
        }

        static int NumberIn(string file)
        {
            Match m = Regex.Match(Path.GetFileNameWithoutExtension(file), @"(\d+)$");
            return m.Success ? int.Parse(m.Groups[1].Value) : -1;
        }

        static Object Make(Type type, string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            bool text = file.EndsWith(".csv") || file.EndsWith(".txt") || file.EndsWith(".json");
            if (type == typeof(TextAsset) || (type == typeof(Object) && text))
                return text ? new TextAsset(File.ReadAllText(file)) { name = name } : null;
            if (type == typeof(Sprite) || type == typeof(Object)) return text ? null : new Sprite { name = name };
            return null;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }
    }

    public class Texture : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Material : Object { public Texture mainTexture; }

    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A web request: a real HTTP POST of the given body, read by a coroutine that yields it.</summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly System.Threading.Tasks.Task<string> task;
        HttpResponseMessage response;
        string failure;

        public WWW(string url, byte[] postData)
        {
            task = Send(url, postData);
        }

        async System.Threading.Tasks.Task<string> Send(string url, byte[] postData)
        {
            try
            {
                response = await client.PostAsync(url, new ByteArrayContent(postData));
                string body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                return body;
            }
            catch (Exception e)
            {
                failure = e.InnerException != null ? e.Message + " " + e.InnerException.Message : e.Message;
                return string.Empty;
            }
        }

        public bool isDone { get { return task.IsCompleted; } }
        public string error { get { return isDone ? failure : null; } }
        public string text { get { return isDone ? task.Result : string.Empty; } }
        public void Dispose() { if (response != null) response.Dispose(); }
    }

    public class Collider : Component { }
    public class Collider2D : Behaviour { }
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        /// <summary>
        /// This stub adds the force straight to velocity, ignoring mass and time step, while Unity
        /// applies it through the physics step scaled by mass.
        /// </summary>
        public void AddForce(Vector2 force) { velocity = velocity + force; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    /// <summary>A stand-in world has no colliders, so a ray hits nothing.</summary>
    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            return false;
        }
    }

    public class Animator : Behaviour
    {
        public string lastTrigger;
        public void SetTrigger(string name) { lastTrigger = name; }
    }

    public class ParticleSystem : Component
    {
        public struct EmissionModule { public float rateOverTime; }
        public bool enableEmission = true;
        public bool isPlaying;
        public EmissionModule emission;
        /// <summary>
        /// This stub only sets isPlaying and ignores withChildren, while Unity emits particles and
        /// also plays child systems when it is true.
        /// </summary>
        public void Play(bool withChildren) { isPlaying = true; }
    }

    public class Renderer : Component
    {
        public Material sharedMaterial = new Material();
        public bool enabled = true;
    }
    public class SkinnedMeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
        public Color color = Color.white;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// This stub logs the clip's name instead of playing the sound as Unity does.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { Debug.Log("Sound: " + (clip != null ? clip.name : "none")); }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Method)]
    public class ContextMenu : Attribute
    {
        public readonly string menuItem;
        public ContextMenu(string itemName) { menuItem = itemName; }
    }
    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}
