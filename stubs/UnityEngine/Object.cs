// Stand-in for the Unity engine (UnityEngine): objects, components and scripts, with only the members
// that src/ calls and those the start needs to build a scene in code. It is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        string objectName;

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        /// <summary>
        /// Copies the whole tree of the original's object with its components; references that point
        /// inside the copied tree point at the copies.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = Copy(source, map);
            foreach (Object o in map.Values)
            {
                if (o is Component c && !(c is Transform))
                    Relink(c, map);
            }
            copy.transform.SetParent(parent);
            Host.Enable(copy);
            return (T)map[original];
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            copy.active = source.active;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform)
                    continue;
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                if (k is MonoBehaviour m)
                    m.awoken = m.started = m.live = false;
                copy.Add(k);
                map[c] = k;
            }
            foreach (Transform child in source.transform.children)
                Copy(child.gameObject, map).transform.SetParent(copy.transform);
            return copy;
        }

        static void Relink(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object r && map.TryGetValue(r, out Object n))
                    {
                        f.SetValue(c, n);
                    }
                    else if (v is Object[] a && Array.Exists(a, e => e != null && map.ContainsKey(e)))
                    {
                        Object[] b = (Object[])a.Clone();
                        for (int i = 0; i < b.Length; i++)
                            if (b[i] != null && map.TryGetValue(b[i], out Object e))
                                b[i] = e;
                        f.SetValue(c, b);
                    }
                }
            }
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            Add(c);
            Host.Enable(this);
            return c;
        }

        internal void Add(Component c)
        {
            components.Add(c);
            if (c is MonoBehaviour m)
                Host.behaviours.Add(m);
            if (c is BoxCollider2D b)
                Host.colliders.Add(b);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            return components.FindAll(c => c is T).ConvertAll(c => c as T).ToArray();
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool was = activeInHierarchy;
            active = value;
            if (was && !activeInHierarchy)
                Host.Disable(this);
            else if (!was && activeInHierarchy)
                Host.Enable(this);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Host.objects.Find(o => o.tag == tag && o.activeInHierarchy);
        }

        /// <summary>
        /// An active object by name; a path "A/B" goes down through active children.
        /// </summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            foreach (GameObject o in Host.objects)
            {
                if (o.name != names[0] || !o.activeInHierarchy)
                    continue;
                Transform t = o.transform;
                for (int i = 1; i < names.Length && t != null; i++)
                    t = t.children.Find(c => c.name == names[i] && c.gameObject.active);
                if (t != null)
                    return t.gameObject;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public bool enabled = true;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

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

        public void Translate(float x, float y, float z)
        {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartRoutine(this, routine);
        }
    }
}
