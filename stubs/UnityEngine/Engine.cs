// Stand-in for the Unity engine's player loop, for the host example: the loaded scene, prefabs,
// copies, deferred destroys, the frame (Start, mouse messages, Update, touch detection, OnGUI),
// scene loading through the host's builders, and what the last repaint drew.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameStep = 0.02f;

        // The host's builders, one a scene name.
        public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action>();
        public static string SceneName { get; private set; }
        public static bool QuitRequested { get; set; }
        public static TextWriter Log = Console.Error;

        // What the last repaint drew: labels (Text set) and textures (Texture set).
        public struct Drawn { public string Text; public Texture Texture; public Rect Rect; public int FontSize; }
        public static readonly List<Drawn> Drawing = new List<Drawn>();

        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly HashSet<Object> doomed = new HashSet<Object>(ReferenceEqualityComparer.Instance);
        static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static string pendingLevel;

        // The host's hand on the mouse and keys.
        static GameObject mouseTarget;
        static bool mousePressed, guiClick;
        static readonly HashSet<string> pendingKeys = new HashSet<string>();
        internal static HashSet<string> keysDown = new HashSet<string>();
        internal static bool mouseHeld;

        public static IEnumerable<GameObject> Objects => scene.Where(o => !o.destroyed && o.activeInHierarchy);

        internal static void Register(GameObject o) => scene.Add(o);

        internal static GameObject Find(Func<GameObject, bool> match) => Objects.FirstOrDefault(match);

        // Takes the object and its children out of the scene: never found, started or updated.
        public static GameObject Prefab(GameObject o)
        {
            foreach (var t in Tree(o.transform)) scene.Remove(t.gameObject);
            return o;
        }

        static IEnumerable<Transform> Tree(Transform t) => new[] { t }.Concat(t.children.ToList().SelectMany(Tree));

        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

        public static void LoadScene(string name)
        {
            if (!Builders.TryGetValue(name, out var build))
            {
                Log.WriteLine($"Scene '{name}' couldn't be loaded: no builder for it.");
                return;
            }
            scene.Clear();
            contacts.Clear();
            Drawing.Clear();
            mouseTarget = null;
            SceneName = name;
            build();
        }

        internal static void RequestLoad(string name) => pendingLevel = name;

        // Copies the object with its children and components; references inside the original point
        // at the copy's own parts.
        internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var copies = new List<Component>();
            var root = CopyTree(original, null, map, copies);
            foreach (var c in copies)
                foreach (var f in Fields(c.GetType()))
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mine)) f.SetValue(c, mine);
            root.name = original.name + "(Clone)";
            root.transform.localPosition = position;
            root.transform.localRotation = rotation;
            return root;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map, List<Component> copies)
        {
            var go = new GameObject { name = source.name, tag = source.tag };
            go.SetActive(source.activeSelf);
            map[source] = go;
            foreach (var c in source.components.Where(c => !c.destroyed))
            {
                var copy = (Component)c.CloneRaw();
                copy.started = false;
                copy.OnCopied();
                go.Attach(copy);
                map[c] = copy;
                copies.Add(copy);
            }
            go.transform = (Transform)map[source.transform];
            go.transform.parentTransform = parent;
            go.transform.children = new List<Transform>();
            parent?.children.Add(go.transform);
            scene.Add(go);
            foreach (var child in source.transform.children) CopyTree(child.gameObject, go.transform, map, copies);
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();
        static FieldInfo[] Fields(Type type)
        {
            if (!fields.TryGetValue(type, out var list))
            {
                var all = new List<FieldInfo>();
                for (var t = type; t != typeof(Object); t = t.BaseType)
                    all.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(f => !f.FieldType.IsValueType && f.FieldType != typeof(string)));
                fields[type] = list = all.ToArray();
            }
            return list;
        }

        internal static void MarkForDestroy(Object o)
        {
            if (o is GameObject go) foreach (var t in Tree(go.transform)) doomed.Add(t.gameObject);
            else if (o != null) doomed.Add(o);
        }

        // The host's input.
        public static void PutMouseOn(GameObject target, bool press) { mouseTarget = target; mousePressed = press; mouseHeld = press; }
        public static void ReleaseMouse() { mouseTarget = null; mouseHeld = false; }
        public static void MoveMouse(float x, float yDown) => Input.mousePosition = new Vector3(x, Screen.height - yDown, 0);
        public static void ClickGui(float x, float yDown) { MoveMouse(x, yDown); guiClick = true; }
        public static void PressKey(string key) => pendingKeys.Add(key);

        public static void Run(float seconds)
        {
            for (int i = 0, n = Math.Max(1, (int)Math.Round(seconds / FrameStep)); i < n && !QuitRequested; i++) Frame();
        }

        public static void Frame()
        {
            // deltaTime is a fixed 0.02 s times timeScale, unlike Unity, where it is the measured
            // time of the last frame.
            Time.deltaTime = FrameStep * Time.timeScale;
            keysDown = new HashSet<string>(pendingKeys);
            pendingKeys.Clear();

            var behaviours = Behaviours().ToList();
            foreach (var b in behaviours.Where(b => !b.started)) { b.started = true; b.Send("Start"); }

            // Bodies move by velocity alone, with no gravity, drag or collision response, unlike
            // Unity, where a Rigidbody2D falls under gravity by default.
            foreach (var body in Objects.Select(o => o.GetComponent<Rigidbody2D>()).Where(r => r != null).ToList())
                body.transform.position = body.transform.position + (Vector3)body.velocity * Time.deltaTime;

            if (mouseTarget != null && mouseTarget.activeInHierarchy)
            {
                var onTarget = mouseTarget.components.OfType<MonoBehaviour>().ToList();
                if (mousePressed) foreach (var b in onTarget) b.Send("OnMouseDown");
                foreach (var b in onTarget) b.Send("OnMouseOver");
            }
            mousePressed = false;

            foreach (var b in behaviours.Where(b => b.started && Alive(b))) b.Send("Update");

            Touch();

            if (guiClick) Gui(EventType.MouseUp);
            guiClick = false;
            Drawing.Clear();
            Gui(EventType.Repaint);

            // Destroys take effect only after OnGUI has repainted, unlike Unity, which carries
            // them out after the Update loop and before rendering, so an object destroyed in
            // Update is still drawn this frame.
            foreach (var o in doomed)
            {
                o.destroyed = true;
                if (o is GameObject go)
                {
                    scene.Remove(go);
                    go.transform.parentTransform?.children.Remove(go.transform);
                    foreach (var c in go.components) c.destroyed = true;
                }
                else if (o is Component c) c.owner.components.Remove(c);
            }
            doomed.Clear();

            if (pendingLevel != null)
            {
                var level = pendingLevel;
                pendingLevel = null;
                LoadScene(level);
            }
        }

        static bool Alive(Component c) => !c.destroyed && !c.owner.destroyed && c.owner.activeInHierarchy;

        static IEnumerable<MonoBehaviour> Behaviours() => Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Gui(EventType type)
        {
            Event.current = new Event { type = type, mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) };
            GUI.color = Color.white;
            foreach (var b in Behaviours().Where(b => b.started && Alive(b))) b.Send("OnGUI");
        }

        internal static void Draw(Drawn d) { if (Event.current.type == EventType.Repaint) Drawing.Add(d); }

        // Stands in for 2D physics: circles that come within the sum of their radii touch, and each
        // side hears of it once a contact.
        static void Touch()
        {
            var colliders = Objects.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Vector3 d = a.transform.position - b.transform.position;
                    float reach = a.Radius + b.Radius;
                    // Touching is judged on x and y distance between circles alone, and both sides
                    // get OnTriggerEnter2D, unlike Unity, which needs a trigger collider and a
                    // Rigidbody2D; this stub sends no Stay or Exit messages.
                    if (d.x * d.x + d.y * d.y > reach * reach) continue;
                    now.Add((a, b));
                    if (contacts.Contains((a, b))) continue;
                    foreach (var s in a.gameObject.components.OfType<MonoBehaviour>().ToList()) s.Send("OnTriggerEnter2D", b);
                    foreach (var s in b.gameObject.components.OfType<MonoBehaviour>().ToList()) s.Send("OnTriggerEnter2D", a);
                }
            contacts.Clear();
            contacts.UnionWith(now);
        }
    }
}
