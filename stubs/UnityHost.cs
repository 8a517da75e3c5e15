/*
 * Stand-in for the Unity player loop (namespace UnityEngine), and the small driver that the host's
 * part (example/) and the tests use in its place: scene builders registered by name, one frame at a
 * time, the pointer pressed on and released over an object, a key pressed. A frame runs Start, then
 * Update on active enabled behaviours, then due Invokes and Destroys; a LoadLevel takes effect at
 * the end of the frame and destroys the old scene, as in Unity. Awake (then OnApplicationPause(false))
 * runs when an object first becomes active, OnEnable each time; for a scene, once its builder has
 * made every object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Timed
        {
            public float due;
            public MonoBehaviour target;
            public string method;
            public Object victim;
        }

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<GameObject> scene = new List<GameObject>();
        static List<Timed> invokes = new List<Timed>();
        static List<Timed> destroys = new List<Timed>();
        static bool loading;
        static string pendingLevel;
        static string dataDir;

        internal static GameObject pressTarget;
        internal static bool mouseHeld;
        internal static int mouseDownFrame = -1;
        internal static KeyCode? key;
        internal static int keyDownFrame = -1;

        internal static int frame { get; private set; }
        public static string loadedLevel { get; private set; }
        public static bool quitRequested { get; set; }
        /// <summary>Runs after each scene load, with the scene's name.</summary>
        public static event Action<string> sceneLoaded;
        /// <summary>Exceptions thrown by the scripts; like Unity, the frame goes on after each is logged.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        /// <summary>Folder of the save data (PlayerPrefs.txt) and Application.dataPath: $GAME_DATA_DIR, else ~/.local/share/idle-rpg.</summary>
        public static string DataDir
        {
            get
            {
                if (dataDir == null)
                {
                    dataDir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                    if (string.IsNullOrEmpty(dataDir))
                        dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "idle-rpg");
                }
                return dataDir;
            }
            set
            {
                dataDir = value;
                PlayerPrefs.Reload();
            }
        }

        public static IEnumerable<GameObject> SceneObjects { get { return scene.ToArray(); } }

        public static void RegisterScene(string name, Action build)
        {
            builders[name] = build;
        }

        /// <summary>Takes a finished object out of the scene: it is a prefab now, for Instantiate alone.</summary>
        public static GameObject Prefab(GameObject go)
        {
            MarkAsset(go);
            return go;
        }

        static void MarkAsset(GameObject go)
        {
            go.asset = true;
            scene.Remove(go);
            foreach (Transform child in go.transform.children) MarkAsset(child.gameObject);
        }

        internal static void RequestLoad(string name)
        {
            pendingLevel = name;
        }

        /// <summary>Destroys the current scene and builds the named one at once.</summary>
        public static void LoadScene(string name)
        {
            if (!builders.TryGetValue(name, out Action build))
                throw new ArgumentException("Level '" + name + "' is not registered");
            foreach (GameObject go in scene.ToArray()) Kill(go);
            scene = new List<GameObject>();
            invokes = new List<Timed>();
            destroys = new List<Timed>();
            pendingLevel = null;
            loadedLevel = name;
            loading = true;
            try { build(); }
            finally { loading = false; }
            foreach (GameObject go in scene.ToArray())
            {
                if (go.transform.parent == null && go.activeInHierarchy) Activated(go);
            }
            sceneLoaded?.Invoke(name);
        }

        /// <summary>One frame: Start, Update, due Invokes and Destroys, then a requested LoadLevel.</summary>
        public static void Step()
        {
            frame++;
            Time.time += Time.deltaTime;
            List<Component> all = scene.SelectMany(g => g.components).ToList();
            foreach (Component c in all)
            {
                if (Runs(c) && !c.started)
                {
                    c.started = true;
                    if (c.start != null) Call(c.start);
                }
            }
            foreach (Component c in all)
            {
                if (c.update != null && c.started && Runs(c)) Call(c.update);
            }
            foreach (Timed t in Due(invokes))
            {
                if (!t.target) continue;
                MethodInfo m = FindMethod(t.target.GetType(), t.method);
                if (m == null) Debug.LogError("Trying to Invoke method: " + t.target.GetType().Name + "." + t.method + " couldn't be called.");
                else Call(() => m.Invoke(t.target, BindingFlags.DoNotWrapExceptions, null, null, null));
            }
            foreach (Timed t in Due(destroys)) Kill(t.victim);
            if (pendingLevel != null) LoadScene(pendingLevel);
        }

        static bool Runs(Component c)
        {
            return c && c is Behaviour b && b.enabled && c.awoken && !c.go.asset && c.go.activeInHierarchy;
        }

        static List<Timed> Due(List<Timed> list)
        {
            List<Timed> due = list.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToList();
            list.RemoveAll(t => t.due <= Time.time);
            return due;
        }

        /// <summary>Presses the pointer on an object (null: on nothing); the next frame sees the button go down.</summary>
        public static void Press(GameObject target)
        {
            pressTarget = target;
            mouseHeld = true;
            mouseDownFrame = frame + 1;
        }

        /// <summary>Releases the pointer; the object pressed on, if still active, gets OnClick.</summary>
        public static void Release()
        {
            mouseHeld = false;
            GameObject target = pressTarget;
            pressTarget = null;
            if (target && target.activeInHierarchy) target.SendMessage("OnClick", null, false);
        }

        /// <summary>Holds a key down from the next frame on; null lets it go.</summary>
        public static void Key(KeyCode? code)
        {
            key = code;
            keyDownFrame = frame + 1;
        }

        internal static void Register(GameObject go)
        {
            scene.Add(go);
        }

        internal static void Bind(Component c)
        {
            c.awake = Bound(c, "Awake");
            c.onEnable = Bound(c, "OnEnable");
            c.start = Bound(c, "Start");
            c.update = Bound(c, "Update");
        }

        static Action Bound(Component c, string name)
        {
            MethodInfo m = FindMethod(c.GetType(), name);
            if (m == null || m.GetParameters().Length != 0) return null;
            return (Action)Delegate.CreateDelegate(typeof(Action), c, m);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1)
                    .OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            }
            methods[(type, name)] = found;
            return found;
        }

        /// <summary>Runs a script's code; an exception is logged and kept, and the frame goes on.</summary>
        internal static void Call(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                errors.Add(e);
                Console.Error.WriteLine(e);
            }
        }

        /// <summary>An object became active in the hierarchy: Awake (once) and OnEnable for it and its active children.</summary>
        internal static void Activated(GameObject go)
        {
            if (loading || go.asset || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) Awaken(c);
            foreach (Transform child in go.transform.children.ToArray()) Activated(child.gameObject);
        }

        internal static void Awaken(Component c)
        {
            if (loading || c.go.asset || !c) return;
            if (!c.awoken)
            {
                c.awoken = true;
                if (c.awake != null) Call(c.awake);
                // As in Unity, a starting object hears OnApplicationPause(false) after its Awake.
                MethodInfo pause = FindMethod(c.GetType(), "OnApplicationPause");
                if (pause != null) Call(() => pause.Invoke(c, BindingFlags.DoNotWrapExceptions, null, new object[] { false }, null));
            }
            if (c is Behaviour b && b.enabled && c.onEnable != null) Call(c.onEnable);
        }

        internal static void ScheduleInvoke(MonoBehaviour target, string method, float time)
        {
            invokes.Add(new Timed { due = Time.time + time, target = target, method = method });
        }

        internal static void ScheduleDestroy(Object victim, float time)
        {
            destroys.Add(new Timed { due = Time.time + time, victim = victim });
        }

        static void Kill(Object victim)
        {
            if (!victim) return;
            victim.destroyed = true;
            if (victim is GameObject go)
            {
                scene.Remove(go);
                Transform parent = go.transform.parent;
                if (!ReferenceEquals(parent, null)) parent.children.Remove(go.transform);
                foreach (Component c in go.components) c.destroyed = true;
                foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
            }
            else if (victim is Component c)
            {
                c.go.components.Remove(c);
            }
        }

        /// <summary>
        /// Instantiate: clones the hierarchy, copies public fields of the game's scripts and all fields
        /// of the stand-ins' own components, points references into the original at the clone, and
        /// leaves the scripts' private fields to their initialisers.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<(Component, Component)> pairs = new List<(Component, Component)>();
            bool wasLoading = loading;
            loading = true;
            GameObject clone;
            try
            {
                clone = CloneTree(original, null, map, pairs);
                clone.name = original.name + "(Clone)";
                foreach ((Component from, Component to) in pairs)
                {
                    CopyFields(from, to, map);
                    if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
                }
            }
            finally { loading = wasLoading; }
            if (clone.activeInHierarchy) Activated(clone);
            return clone;
        }

        static GameObject CloneTree(GameObject original, Transform parent, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            GameObject go = new GameObject(original.name);
            go.active = original.active;
            go.tag = original.tag;
            map[original] = go;
            map[original.transform] = go.transform;
            go.transform.position = original.transform.position;
            go.transform.localScale = original.transform.localScale;
            go.transform.rotation = original.transform.rotation;
            if (parent != null) go.transform.parent = parent;
            foreach (Component c in original.components)
            {
                if (c is Transform || !c) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType());
                go.Attach(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (Transform child in original.transform.children) CloneTree(child.gameObject, go.transform, map, pairs);
            return go;
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && t.Assembly != typeof(Host).Assembly) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (map.TryGetValue(value, out object mapped)) return mapped;
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                if (!array.GetType().GetElementType().IsValueType)
                {
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is List<EventDelegate> list)
            {
                return list.Select(d => new EventDelegate((MonoBehaviour)Remap(d.target, map), d.methodName, d.parameters)).ToList();
            }
            return value;
        }
    }
}
