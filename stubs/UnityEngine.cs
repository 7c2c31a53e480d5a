// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): the objects, the frame loop
// and the services that src/ and example/ call, run as ../shared/DESIGN.md says. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: the scenes and Resources that it registers, and the frames that it runs.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> fresh = new List<GameObject>();
        static List<GameObject> toDestroy = new List<GameObject>();
        static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static List<Routine> routines = new List<Routine>();
        internal static List<(MonoBehaviour owner, string method, int frame)> invokes = new List<(MonoBehaviour, string, int)>();
        static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static string nextScene;
        internal static int frame;

        public static void AddScene(string name, Action build) { scenes[name] = build; }

        public static void AddResource(string path, Object asset) { resources[path] = asset; }

        public static void Run(float seconds)
        {
            // Time here advances in fixed frames of 1/60 s, unlike Unity, whose frames take as
            // long as the device needs, so seconds are rounded to a frame count.
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>
        /// One frame: Start for the scripts that have not started, Update, Invoke and coroutines, tweens,
        /// LateUpdate; then the Destroys and the scene load that were asked for.
        /// </summary>
        public static void Frame()
        {
            WakeFresh();
            frame++;
            List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in live.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in live.Where(Running))
            {
                Call(b, "Update");
            }
            foreach (var call in invokes.Where(i => i.frame <= frame).ToList())
            {
                invokes.Remove(call);
                if (call.owner)
                {
                    Call(call.owner, call.method);
                }
            }
            foreach (Routine routine in routines.Where(r => r.frame <= frame).ToList())
            {
                if (!Running(routine.owner) || !Safe(() => routine.Step()))
                {
                    routines.Remove(routine);
                }
            }
            Safe(() => { DG.Tweening.DOTween.Update(Time.deltaTime); return true; });
            foreach (MonoBehaviour b in live.Where(Running))
            {
                Call(b, "LateUpdate");
            }
            foreach (GameObject go in toDestroy.ToList())
            {
                Remove(go);
            }
            toDestroy.Clear();
            if (nextScene != null)
            {
                Load();
            }
        }

        static bool Running(MonoBehaviour b)
        {
            return b && b.gameObject.activeInHierarchy;
        }

        static void Load()
        {
            string name = nextScene;
            nextScene = null;
            if (!scenes.ContainsKey(name))
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
            {
                Remove(go);
            }
            scenes[name]();
            WakeFresh();
        }

        /// <summary>
        /// Wakes what was built since the last wake: Awake for every active object, then OnEnable.
        /// Inactive objects wait for SetActive(true).
        /// </summary>
        internal static void WakeFresh()
        {
            List<GameObject> built = fresh.Where(o => o.transform.parent == null || !fresh.Contains(o.transform.parent.gameObject)).ToList();
            fresh.Clear();
            List<GameObject> woken = new List<GameObject>();
            foreach (GameObject go in built.Where(o => o.activeInHierarchy))
            {
                Collect(go, woken);
            }
            Wake(woken);
        }

        internal static void Collect(GameObject go, List<GameObject> list)
        {
            if (go.activeSelf)
            {
                list.Add(go);
                foreach (Transform child in go.transform.children)
                {
                    Collect(child.gameObject, list);
                }
            }
        }

        internal static void Wake(List<GameObject> list)
        {
            foreach (GameObject go in list.Where(o => !o.woken))
            {
                go.woken = true;
                go.components.ForEach(c => Call(c, "Awake"));
            }
            foreach (GameObject go in list)
            {
                go.components.ForEach(c => Call(c, "OnEnable"));
            }
        }

        internal static void Disable(GameObject go)
        {
            if (go.woken)
            {
                go.components.ForEach(c => Call(c, "OnDisable"));
            }
            foreach (Transform child in go.transform.children.Where(c => c.gameObject.activeSelf))
            {
                Disable(child.gameObject);
            }
        }

        internal static void Destroy(GameObject go)
        {
            toDestroy.Add(go);
        }

        static void Remove(GameObject go)
        {
            if (go.destroyed)
            {
                return;
            }
            if (go.activeInHierarchy)
            {
                Disable(go);
            }
            go.transform.SetParent(null);
            foreach (GameObject o in go.Tree())
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
                objects.Remove(o);
            }
        }

        /// <summary>
        /// Calls a script's method by name, as the engine calls its messages; false when it has none.
        /// An exception is printed, and the frame goes on.
        /// </summary>
        internal static bool Call(Component c, string name, params object[] args)
        {
            var key = (c.GetType(), name, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = c.GetType(); t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                }
                methods[key] = method;
            }
            if (method == null)
            {
                return false;
            }
            Safe(() => { method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null); return true; });
            return true;
        }

        /// <summary>
        /// What action answers; false when it throws, after printing the exception.
        /// </summary>
        static bool Safe(Func<bool> action)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return false;
            }
        }
    }

    class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator routine;
        public int frame;

        /// <summary>
        /// Runs to the next yield; WaitForSeconds waits its time, anything else one frame.
        /// </summary>
        public bool Step()
        {
            if (!routine.MoveNext())
            {
                return false;
            }
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            frame = Engine.frame + Math.Max(1, (int)Math.Round(wait * 60));
            return true;
        }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        /// <summary>
        /// Builds a fresh copy of a prefab and wakes it.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            if (!(original is Prefab prefab))
            {
                // Only a Prefab can be instantiated here, and anything else throws, unlike Unity,
                // which clones any object.
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject copy = prefab.build();
            Engine.WakeFresh();
            return copy as T;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            (copy as GameObject).transform.position = position;
            return copy;
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Unity also destroys a component or asset passed alone, but this stub handles only a
            // GameObject.
            Engine.Destroy(obj as GameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject).kept = true;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool woken, kept;
        bool active = true;
        public Transform transform { get; }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<RectTransform>(); // every object is given a RectTransform, UI or not
            if (inScene)
            {
                Engine.objects.Add(this);
                Engine.fresh.Add(this);
            }
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy && !Engine.fresh.Contains(this))
            {
                List<GameObject> list = new List<GameObject>();
                Engine.Collect(this, list);
                Engine.Wake(list);
            }
            else if (was && !activeInHierarchy)
            {
                Engine.Disable(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the method on every script of this object that has it, with the value when one is given.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            object[] args = value == null ? new object[0] : new[] { value };
            bool received = false;
            foreach (Component c in components.ToList())
            {
                received |= Engine.Call(c, methodName, args);
            }
            if (!received)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        public static GameObject Find(string name)
        {
            // Unity also accepts a path with slashes, but here only the object's own name is
            // matched.
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal IEnumerable<GameObject> Tree()
        {
            return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Routine r = new Routine { owner = this, routine = routine };
            if (r.Step())
            {
                Engine.routines.Add(r);
            }
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.frame + (int)Math.Round(time * 60)));
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Unlike Unity's position, which is in world space and follows the parent, this is a plain
        /// field, so moving a parent moves none of its children.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }
        internal List<Transform> children = new List<Transform>();

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        public Transform Find(string n)
        {
            // Unity also accepts a path through several levels, but this stub looks only at direct
            // children.
            return children.FirstOrDefault(c => c.gameObject.name == n);
        }
    }

    public class RectTransform : Transform
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    /// <summary>
    /// Rotations are kept by nothing here: nothing is drawn.
    /// </summary>
    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    /// <summary>
    /// What the host's prefab holds: each Instantiate builds a fresh copy with build.
    /// </summary>
    public class Prefab : GameObject
    {
        internal Func<GameObject> build;

        public Prefab(string name, Func<GameObject> build) : base(name, false)
        {
            this.build = build;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class ScriptableObject : Object
    {
    }

    /// <summary>
    /// The speaker's stand-in: prints each clip it plays and the volume it is heard at.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;

        public void Play()
        {
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip sound)
        {
            Console.WriteLine("[audio] " + sound?.name + " at volume " + volume * AudioListener.volume);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>
    /// Keeps its ints in the file that the setting PLAYERPREFS_FILE names (PlayerPrefs.txt by default).
    /// </summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Unlike Unity, which writes its prefs on PlayerPrefs.Save or on quitting, this stub
        /// rewrites the whole file on every SetInt and DeleteAll.
        /// </summary>
        static Dictionary<string, int> values;

        static string FileName => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FileName))
                    {
                        foreach (string[] pair in File.ReadAllLines(FileName).Select(l => l.Split('=')).Where(p => p.Length == 2))
                        {
                            values[pair[0]] = int.Parse(pair[1]);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        /// <summary>
        /// The generator is seeded with 0, so every run draws the same numbers, unlike Unity, which
        /// seeds differently at each start.
        /// </summary>
        static System.Random random = new System.Random(0);

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }
    }

    public static class Time
    {
        /// <summary>
        /// This is a fixed step, while Unity's deltaTime is the measured time of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 60;
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static string identifier;

        public static void OpenURL(string url)
        {
            Console.WriteLine("[url] " + url);
        }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            // Unity loads from the project's Resources folders, but here only what the host
            // registered with Engine.AddResource is found, and anything else gives null.
            return Engine.resources.TryGetValue(path, out Object asset) ? asset : null;
        }

        /// <summary>
        /// A TextAsset is read from the file of that name under Resources/ beside the program.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) != typeof(TextAsset))
            {
                return Load(path) as T;
            }
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            return file == null ? null : new TextAsset { name = path, text = File.ReadAllText(file) } as T;
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            return System.Text.Json.JsonSerializer.Deserialize<T>(json, new System.Text.Json.JsonSerializerOptions { IncludeFields = true });
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName;
        public string menuName;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.nextScene = sceneName;
        }
    }
}
