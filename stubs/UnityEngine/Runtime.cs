// Stand-in for the Unity engine's services and built-in components: time, input, screen, saved
// preferences, application, camera, immediate-mode GUI, art assets, renderers, animator and the
// 2D bodies and colliders. Only the members that the game's scripts and the host example call.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public enum KeyCode { Mouse0 }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKey(KeyCode key) => key == KeyCode.Mouse0 && Engine.mouseHeld;
        public static bool GetKeyDown(string name) => Engine.keysDown.Contains(name);
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.RequestLoad(name);
        public static void Quit() => Engine.QuitRequested = true;
    }

    // Kept in a file, so that progress survives a restart of the program.
    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, int> values;

        public static string FilePath
        {
            get => path;
            set { path = value; values = null; }
        }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, int>();
                if (path != null && File.Exists(path))
                    foreach (var line in File.ReadAllLines(path))
                    {
                        int at = line.LastIndexOf('=');
                        if (at > 0 && int.TryParse(line.Substring(at + 1), out int v)) values[line.Substring(0, at)] = v;
                    }
                return values;
            }
        }

        public static int GetInt(string key) => Values.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            if (path == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        float PixelsPerUnit => Screen.height / (2 * orthographicSize);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - Screen.width / 2f) / PixelsPerUnit + c.x, (p.y - Screen.height / 2f) / PixelsPerUnit + c.y, p.z + c.z);
        }
    }

    public enum EventType { MouseUp, Repaint }

    public class Event
    {
        public static Event current { get; internal set; } = new Event { type = EventType.Repaint };
        public EventType type;
        public Vector2 mousePosition;
    }

    public class GUIStyleState { public Color textColor; }

    public class GUIStyle
    {
        public int fontSize;
        public Font font;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;

        public static void DrawTexture(Rect position, Texture image) =>
            Engine.Draw(new Engine.Drawn { Texture = image, Rect = position });

        public static void Label(Rect position, string text, GUIStyle style) =>
            Engine.Draw(new Engine.Drawn { Text = text, Rect = position, FontSize = style.fontSize });
    }

    // Art is blank: an asset is its name.
    public class Texture : Object { public Texture(string name) { this.name = name; } }
    public class Sprite : Object { public Sprite(string name) { this.name = name; } }
    public class Font : Object { public Font(string name) { this.name = name; } }
    public class Material : Object { public Color color = Color.white; }

    public class Renderer : Component
    {
        public Material[] materials = { new Material() };
        internal override void OnCopied() => materials = materials.Select(m => new Material { color = m.color }).ToArray();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        internal override void OnCopied() => bools = new Dictionary<string, bool>(bools);
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
    }

    // Moved by its velocity each frame, as 2D physics would.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
        internal virtual float Radius => 0;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override float Radius => radius;
    }
}
