// Stand-in of the Unity engine (not the engine): the object model the game's scripts call —
// Object, Component, Behaviour, GameObject. Written from the callers in src/.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string ownName;

        public virtual string name { get { return ownName; } set { ownName = value; } }

        static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static implicit operator bool(Object o) { return Alive(o); }

        public static bool operator ==(Object a, Object b)
        {
            if (!Alive(a) || !Alive(b)) return !Alive(a) && !Alive(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object o) { return o is Object other ? this == other : base.Equals(o); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name; }

        /// <summary>Destroys the object (or removes the component) at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // A Transform passed here is removed from its object like any other component. Unity
            // refuses that and logs an error.
            if (Alive(obj)) EngineHost.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in EngineHost.objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (go is T found) return found;
                foreach (Component c in go.components)
                    if (c is T t) return t;
            }
            return null;
        }

        /// <summary>Copies the object with its children and components; references inside the copied
        /// hierarchy point at the copies.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            foreach (Object made in map.Values)
                if (made is Component c) RemapFields(c, map);
            copy.transform.position = position;
            copy.transform.localRotation = rotation;
            copy.WakeUp();
            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            // Every copied child also gets "(Clone)" appended to its name. In Unity only the root
            // of the copy is renamed.
            var copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.activeSelf = source.activeSelf;
            map[source] = copy;
            foreach (Component c in source.components)
            {
                // MemberwiseClone copies every field, private ones included, and shares lists and
                // arrays with the original. Unity copies only serialized fields and duplicates
                // their collections.
                Component made = c is Transform ? copy.transform : (Component)c.MemberwiseClone();
                if (c is Transform t) copy.transform.CopyFrom(t);
                else { made.gameObject = copy; made.awoken = false; made.started = false; copy.components.Add(made); }
                map[c] = made;
            }
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (Transform child in source.transform.children.ToArray())
                CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (System.Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object copy)) f.SetValue(c, copy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        public string tag = "Untagged";
        /// <summary>Read by a host or test: the engine's active state.</summary>
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, where Unity gives a plain GameObject a
            // Transform.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            EngineHost.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy) EngineHost.Awake(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default(T);
        }

        /// <summary>
        /// OnEnable and OnDisable are never called here or in AddComponent, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (activeInHierarchy) WakeUp();
        }

        internal void WakeUp()
        {
            if (!activeInHierarchy) return;
            foreach (Component c in components.ToArray()) EngineHost.Awake(c);
            foreach (Transform child in transform.children.ToArray()) child.gameObject.WakeUp();
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in EngineHost.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public void SendMessage(string methodName) { Send(methodName, null, false); }

        public void SendMessage(string methodName, object value) { Send(methodName, value, true); }

        void Send(string methodName, object value, bool hasValue)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                MethodInfo m = EngineHost.FindMethod(c.GetType(), methodName);
                if (m == null) continue;
                received = true;
                object[] args = m.GetParameters().Length == 0 ? null : new[] { hasValue ? value : null };
                object result = EngineHost.Invoke(m, c, args);
                if (result is System.Collections.IEnumerator routine) mb.StartCoroutine(routine);
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }
}
