// Stand-in for the Unity engine's scene graph: objects, game objects, components, behaviours and
// transforms. Members the game's scripts call, and the few the host needs (marked HOST).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal int id = ++nextId;
        internal bool destroyed;
        string _name = string.Empty;
        public virtual string name { get { return _name; } set { _name = value; } }
        public int GetInstanceID() { return id; }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object b && this == b; }
        public override int GetHashCode() { return id; }
        public override string ToString() { return name; }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) return go.Clone(null, new Dictionary<object, object>());
            if (original is Component c) {
                var map = new Dictionary<object, object>();
                c.gameObject.Clone(null, map);
                return (Object)map[c];
            }
            // Anything that is not a game object or a component comes back as the very same object
            // in this stub, while Unity makes a copy of any object it instantiates.
            return original;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Awake has already run inside the clone before the position and rotation below are
            // set, unlike Unity, where Awake already sees the given position and rotation.
            Object o = Instantiate(original);
            Transform t = o is GameObject g ? g.transform : ((Component)o).transform;
            t.position = position;
            t.rotation = rotation;
            return o;
        }
        /// <summary>Destroyed at the end of the frame.</summary>
        public static void Destroy(Object o)
        {
            if (o) Engine.toDestroy.Add(o);
        }
        public static void DestroyImmediate(Object o)
        {
            if (o is GameObject g) g.DestroyNow();
            else if (o is Component c) c.gameObject.RemoveComponent(c);
            else if (!ReferenceEquals(o, null)) o.destroyed = true;
        }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject g = o as GameObject ?? (o as Component)?.gameObject;
            if (g) g.transform.root.gameObject.keep = true;
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject g in Engine.scene.ToList()) {
                if (!g.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject))) found.Add(g);
                foreach (Component c in g.components) if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
            }
            Array a = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) a.SetValue(found[i], i);
            return (Object[])a;
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true, keep, prefab;
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types) : this(name, true)
        {
            foreach (Type t in types) AddComponent(t);
        }
        GameObject(string name, bool register)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            if (register) Engine.scene.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            // Deactivating sends no OnDisable here. Reactivating an object that has already woken
            // sends no OnEnable either, because DoAwake returns early. Unity sends both messages.
            if (value && activeInHierarchy && !prefab && !Engine.loading) AwakeAll(this);
        }
        static void Awake(Component c)
        {
            if (c is MonoBehaviour m) m.DoAwake();
            else if (c is AudioSource a && a.playOnAwake && !a.awoken) { a.awoken = true; a.Play(); }
        }
        internal static void AwakeAll(GameObject g)
        {
            foreach (Component c in g.components.ToList()) Awake(c);
            foreach (Transform t in g.transform.children.ToList()) if (t.gameObject.active) AwakeAll(t.gameObject);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }

        public Component GetComponent(Type t) { return components.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destroyed); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed); }
        public T[] GetComponents<T>() where T : Component { return components.OfType<T>().Where(c => !c.destroyed).ToArray(); }
        public Component AddComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy && !prefab && !Engine.loading) Awake(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        internal void RemoveComponent(Component c)
        {
            if (c.destroyed) return;
            // Only OnDestroy is sent, and only to behaviours that have woken. Unity also sends
            // OnDisable before it to enabled behaviours.
            if (c is MonoBehaviour m && m.awoken) m.Call("OnDestroy");
            c.destroyed = true;
            components.Remove(c);
        }

        public static GameObject Find(string name)
        {
            // Only the object's own name is compared, so a name with slashes finds nothing here,
            // while Unity follows such a path down the hierarchy.
            return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }
        public void SendMessage(string method, object value, SendMessageOptions options)
        {
            bool found = false;
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
                if (m.Call(method, value)) found = true;
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.Log("SendMessage " + method + " has no receiver!");
        }

        internal GameObject Clone(Transform parent, Dictionary<object, object> map)
        {
            var g = new GameObject(parent == null ? name + "(Clone)" : name, true) { tag = tag, layer = layer, active = active };
            map[this] = g;
            map[transform] = g.transform;
            g.transform.CopyFrom(transform);
            var added = new List<Component>();
            foreach (Component c in components.Skip(1)) {
                Component n = c.CloneFor(g);
                map[c] = n;
                g.components.Add(n);
                added.Add(n);
            }
            foreach (Transform child in transform.children) child.gameObject.Clone(g.transform, map);
            if (parent == null) {
                g.RemapAll(map);
                if (g.activeInHierarchy) AwakeAll(g);
            } else {
                g.transform.SetParentLocal(parent);
            }
            return g;
        }
        void RemapAll(Dictionary<object, object> map)
        {
            foreach (Component c in components.Skip(1)) c.Remap(map);
            foreach (Transform t in transform.children) t.gameObject.RemapAll(map);
        }

        internal void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform t in transform.children.ToList()) t.gameObject.DestroyNow();
            foreach (Component c in components.Skip(1).ToList()) RemoveComponent(c);
            if (transform.parent != null) transform.parent.children.Remove(transform);
            destroyed = true;
            transform.destroyed = true;
            Engine.scene.Remove(this);
        }

        /// <summary>HOST: takes the object out of the scene, so that it only serves as a template for Instantiate.</summary>
        public GameObject AsPrefab()
        {
            prefab = true;
            Engine.scene.Remove(this);
            foreach (Transform t in transform.children) t.gameObject.AsPrefab();
            return this;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public GUIText guiText { get { return gameObject.guiText; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public Camera camera { get { return gameObject.camera; } }
        public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public void SendMessage(string method, object value, SendMessageOptions options) { gameObject.SendMessage(method, value, options); }
        public void SendMessage(string method, object value) { gameObject.SendMessage(method, value); }
        public void SendMessage(string method) { gameObject.SendMessage(method); }

        internal virtual Component CloneFor(GameObject g)
        {
            var c = (Component)MemberwiseClone();
            c.id = GetNewId();
            c.gameObject = g;
            return c;
        }
        static int GetNewId() { return new Object().GetInstanceID(); }
        /// <summary>Points fields that referred into the original object at the clone's parts, as the engine does.</summary>
        internal void Remap(Dictionary<object, object> map)
        {
            for (Type t = GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    object v = f.GetValue(this);
                    if (v != null && map.TryGetValue(v, out object n)) f.SetValue(this, n);
                }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field here, so turning it off or on sends no OnDisable or OnEnable,
        /// unlike Unity's property, which sends them.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<IEnumerator> routines = new List<IEnumerator>();
        internal Dictionary<IEnumerator, object> waits = new Dictionary<IEnumerator, object>();

        internal void DoAwake()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake");
            if (enabled) Call("OnEnable");
        }
        internal override Component CloneFor(GameObject g)
        {
            var m = (MonoBehaviour)base.CloneFor(g);
            m.awoken = m.started = false;
            m.routines = new List<IEnumerator>();
            m.waits = new Dictionary<IEnumerator, object>();
            return m;
        }

        /// <summary>Calls a method of this behaviour by name, private ones too; false when it has none.</summary>
        internal bool Call(string method, object arg = null)
        {
            for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
                MethodInfo mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
                if (mi == null) continue;
                object r = mi.Invoke(this, mi.GetParameters().Length == 0 ? null : new[] { arg });
                if (r is IEnumerator e) StartCoroutine(e);
                return true;
            }
            return false;
        }

        public static void print(object message) { Debug.Log(message); }
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            routines.Add(routine);
            Engine.Step(this, routine);
            return new Coroutine();
        }
        public Coroutine StartCoroutine(string method, object value = null)
        {
            Call(method, value);
            return new Coroutine();
        }
        public void StopAllCoroutines() { routines.Clear(); }
        /// <summary>
        /// The delay runs as a coroutine, so StopAllCoroutines also cancels it here, while in Unity
        /// only CancelInvoke stops a pending Invoke.
        /// </summary>
        public void Invoke(string method, float time) { StartCoroutine(Later(method, time)); }
        IEnumerator Later(string method, float time)
        {
            yield return new WaitForSeconds(time);
            Call(method);
        }
    }

    public class Coroutine { }
    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal float until;
        public WaitForSeconds(float seconds) { until = Time.time + seconds; }
    }
    public class WaitForEndOfFrame : YieldInstruction { }

    public class Transform : Component, IEnumerable
    {
        internal Transform _parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        internal void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            localRotation = t.localRotation;
            localScale = t.localScale;
        }
        internal void SetParentLocal(Transform p)
        {
            _parent = p;
            p.children.Add(this);
        }

        public Transform parent
        {
            get { return _parent; }
            set
            {
                Vector3 pos = position;
                Quaternion rot = rotation;
                if (_parent != null) _parent.children.Remove(this);
                _parent = value;
                if (value != null) value.children.Add(this);
                position = pos;
                rotation = rot;
            }
        }
        public Transform root { get { return _parent == null ? this : _parent.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int i) { return children[i]; }
        public void DetachChildren()
        {
            foreach (Transform c in children.ToList()) c.parent = null;
        }
        /// <summary>
        /// Only direct children are searched, by exact name. Unity's Transform.Find also follows
        /// paths such as "a/b".
        /// </summary>
        public Transform Find(string n) { return children.FirstOrDefault(c => c.name == n); }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + _parent.rotation * Scale(_parent.lossyScale, localPosition); }
            set
            {
                if (_parent == null) localPosition = value;
                else {
                    Vector3 l = _parent.rotation.inverse * (value - _parent.position), s = _parent.lossyScale;
                    localPosition = new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
                }
            }
        }
        Vector3 lossyScale { get { return _parent == null ? localScale : Scale(_parent.lossyScale, localScale); } }
        static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        public Quaternion rotation
        {
            get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
            set { localRotation = _parent == null ? value : _parent.rotation.inverse * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
    }
}
