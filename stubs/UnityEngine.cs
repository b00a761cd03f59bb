// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts call, doing
// the real work on a plain object tree. Engine.cs beside it is the frame loop a host advances.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// Builds the whole copy under parent first, then wakes its scripts.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = original.Copy();
            copy.name = original.name + "(Clone)";
            copy.Unmark();
            copy.Link(parent);
            copy.Wake();
            return copy;
        }

        /// <summary>
        /// The object goes at the end of the frame, or t seconds of game time later.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.Destroy(obj, t);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        // A prefab read by Resources.Load: it is not in the scene and its scripts never wake.
        internal bool asset;
        internal bool destroyed;
        bool active = true;
        Transform root;

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            root = new Transform();
            Attach(root, 0);
            if (!asset)
            {
                Engine.roots.Add(this);
            }
        }

        public Transform transform
        {
            get { return root; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (root.parent == null || root.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Awake runs at once while the object is active. A RectTransform takes the place of the
        /// Transform, which has no parent or children yet wherever the start and the prefabs add it.
        /// </summary>
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform))
            {
                components.Remove(root);
                root = new RectTransform();
                Attach(root, 0);
                return root;
            }
            Component component = (Component)Activator.CreateInstance(type);
            Attach(component, components.Count);
            if (!asset && activeInHierarchy)
            {
                Engine.Wake(component);
            }
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Showing an object wakes the scripts that slept while it was hidden; hiding it stops its
        /// coroutines, as Unity does.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                Wake();
            }
            else
            {
                Engine.StopCoroutines(this);
            }
        }

        /// <summary>
        /// The first active object whose hierarchy path is name or ends with "/" + name.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.roots.ToArray())
            {
                GameObject found = go.Find(name, go.name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        GameObject Find(string name, string path)
        {
            if (!active)
            {
                return null;
            }
            if (path == name || path.EndsWith("/" + name))
            {
                return this;
            }
            foreach (Transform child in root.children)
            {
                GameObject found = child.gameObject.Find(name, path + "/" + child.name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        void Attach(Component component, int index)
        {
            component.owner = this;
            components.Insert(index, component);
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name, true);
            copy.active = active;
            foreach (Component component in components)
            {
                if (component != root)
                {
                    copy.AddComponent(component.GetType());
                }
            }
            if (root is RectTransform)
            {
                copy.AddComponent(typeof(RectTransform));
            }
            foreach (Transform child in root.children)
            {
                child.gameObject.Copy().Link(copy.root);
            }
            return copy;
        }

        internal void Unmark()
        {
            asset = false;
            foreach (Transform child in root.children)
            {
                child.gameObject.Unmark();
            }
        }

        internal void Link(Transform parent)
        {
            root.parentTransform = parent;
            parent.children.Add(root);
        }

        internal void Wake()
        {
            if (asset || !activeInHierarchy)
            {
                return;
            }
            for (int i = 0; i < components.Count; i++)
            {
                if (components[i] is MonoBehaviour script && !script.awoken)
                {
                    Engine.Wake(script);
                }
            }
            foreach (Transform child in root.children.ToArray())
            {
                child.gameObject.Wake();
            }
        }

        internal void Remove()
        {
            if (root.parent == null)
            {
                Engine.roots.Remove(this);
            }
            else
            {
                root.parent.children.Remove(root);
            }
            MarkDestroyed();
        }

        void MarkDestroyed()
        {
            destroyed = true;
            foreach (Transform child in root.children)
            {
                child.gameObject.MarkDestroyed();
            }
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        internal bool alive
        {
            get { return owner != null && !owner.destroyed; }
        }

        public T GetComponent<T>() where T : class
        {
            return owner.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPosition;

        public Transform parent
        {
            get { return parentTransform; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// A path relative to this transform; hidden children are found too.
        /// </summary>
        public Transform Find(string n)
        {
            Transform found = this;
            foreach (string part in n.Split('/'))
            {
                found = found.children.Find(child => child.name == part);
                if (found == null)
                {
                    return null;
                }
            }
            return found;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, methodName, time, 0f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Schedule(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            Engine.Cancel(this, false);
        }

        /// <summary>
        /// Runs to the first yield at once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Timer { owner = this, routine = routine });
        }

        public void StopAllCoroutines()
        {
            Engine.Cancel(this, true);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public static class Mathf
    {
        /// <summary>
        /// Halves go to the even neighbour, as in Unity.
        /// </summary>
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }
    }

    public static class Random
    {
        internal static System.Random source = new System.Random(0);

        /// <summary>
        /// The upper bound is excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return max > min ? source.Next(min, max) : min;
        }

        /// <summary>
        /// Both bounds are included.
        /// </summary>
        public static float Range(float min, float max)
        {
            return (float)(min + (max - min) * source.NextDouble());
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keyDown == key;
        }
    }

    public enum ScreenOrientation
    {
        Portrait
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
        public static bool autorotateToPortrait;
        public static bool autorotateToPortraitUpsideDown;
        public static bool autorotateToLandscapeLeft;
        public static bool autorotateToLandscapeRight;
    }

    public static class Application
    {
        /// <summary>
        /// PERSISTENT_DATA_PATH, else "save" in the working directory; made on first use.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Directory.GetCurrentDirectory(), "save");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void Quit()
        {
            Engine.HasQuit = true;
        }
    }

    /// <summary>
    /// Kept in PlayerPrefs.xml in the data folder, written by the end of the frame that changed it.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static bool dirty;

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(FilePath);
                        foreach (XmlElement pref in doc.DocumentElement.SelectNodes("pref"))
                        {
                            prefs[pref.GetAttribute("name")] = pref.InnerText;
                        }
                    }
                }
                return prefs;
            }
        }

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.xml"); }
        }

        public static bool HasKey(string key)
        {
            return Prefs.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            string value;
            return Prefs.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
            dirty = true;
        }

        internal static void Save()
        {
            if (!dirty)
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            XmlElement top = doc.CreateElement("PlayerPrefs");
            doc.AppendChild(top);
            foreach (KeyValuePair<string, string> pair in prefs)
            {
                XmlElement pref = doc.CreateElement("pref");
                pref.SetAttribute("name", pair.Key);
                pref.InnerText = pair.Value;
                top.AppendChild(pref);
            }
            doc.Save(FilePath);
            dirty = false;
        }

        internal static void Forget()
        {
            prefs = null;
            dirty = false;
        }
    }

    /// <summary>
    /// A prefab is the file Resources/PATH.xml beside the program: each element an object of that
    /// name with a RectTransform, and its attribute components naming the others.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

        public static T Load<T>(string path) where T : Object
        {
            GameObject prefab;
            if (!loaded.TryGetValue(path, out prefab))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".xml");
                if (!File.Exists(file))
                {
                    return null;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                prefab = Build(doc.DocumentElement);
                loaded[path] = prefab;
            }
            return prefab as T;
        }

        static GameObject Build(XmlElement element)
        {
            GameObject go = new GameObject(element.Name, true);
            go.AddComponent(typeof(RectTransform));
            foreach (string type in element.GetAttribute("components").Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                go.AddComponent(Engine.ComponentType(type));
            }
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement childElement)
                {
                    Build(childElement).Link(go.transform);
                }
            }
            return go;
        }
    }
}
