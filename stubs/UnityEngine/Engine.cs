// Stand-in for the Unity engine's player loop, scene loading, input, physics picking, saved
// preferences and resources. It runs frames in game time (1/60 s a frame) without waiting for the
// clock; the host (example/) plays the engine's part around it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    /// <summary>HOST: the frame loop and the scene.</summary>
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        internal static List<Object> toDestroy = new List<Object>();
        internal static string pendingLevel;
        internal static bool loading;
        static float fixedTime;
        /// <summary>HOST: builds the scene of this name; called by LoadLevel at the end of the frame.</summary>
        public static Action<string> build = name => { };

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (GameObject g in scene.ToList())
                if (g.activeInHierarchy)
                    foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
                        if (!m.destroyed && m.enabled && g.activeInHierarchy) yield return m;
        }
        static void Each(string method)
        {
            foreach (MonoBehaviour m in Live()) m.Call(method);
        }

        /// <summary>HOST: runs one frame.</summary>
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour m in Live()) {
                m.DoAwake();
                if (!m.started) { m.started = true; m.Call("Start"); }
            }
            while (fixedTime + Time.fixedDeltaTime <= Time.time + 1e-4f) {
                fixedTime += Time.fixedDeltaTime;
                Each("FixedUpdate");
            }
            Each("Update");
            Resume(w => w == null || w is WaitForSeconds s && s.until <= Time.time + 1e-4f || w is Coroutine);
            Each("LateUpdate");
            Each("OnGUI");
            Event.current.type = EventType.Repaint;
            Resume(w => w is WaitForEndOfFrame);
            EndOfFrame();
        }
        static void Resume(Func<object, bool> due)
        {
            foreach (MonoBehaviour m in Live())
                foreach (IEnumerator r in m.routines.ToList())
                    if (m.routines.Contains(r) && due(m.waits.GetValueOrDefault(r))) Step(m, r);
        }
        internal static void Step(MonoBehaviour m, IEnumerator r)
        {
            if (r.MoveNext()) m.waits[r] = r.Current;
            else { m.routines.Remove(r); m.waits.Remove(r); }
        }
        static void EndOfFrame()
        {
            foreach (Object o in toDestroy.ToList()) Object.DestroyImmediate(o);
            toDestroy.Clear();
            if (pendingLevel != null) {
                string level = pendingLevel;
                pendingLevel = null;
                foreach (GameObject g in scene.ToList()) if (!g.transform.root.gameObject.keep) g.DestroyNow();
                Load(level);
            }
        }
        /// <summary>HOST: builds the scene, then wakes its objects, as a scene load does.</summary>
        public static void Load(string level)
        {
            Application.loadedLevelName = level;
            loading = true;
            try { build(level); } finally { loading = false; }
            foreach (GameObject g in scene.ToList()) if (g.activeInHierarchy && g.transform.parent == null) GameObject.AwakeAll(g);
        }
    }

    public static class Application
    {
        public static string loadedLevelName = string.Empty;
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
    }

    public static class Input
    {
        /// <summary>HOST: the pointer, its button and the object under it.</summary>
        public static Vector3 pointer;
        public static bool button;
        public static GameObject under;
        public static Vector3 mousePosition { get { return pointer; } }
        public static bool GetMouseButton(int b) { return b == 0 && button; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Transform transform;
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>No geometry is computed: the ray hits the object the host put under the pointer, if it has a collider.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            GameObject g = Input.under;
            if (!g || !g.activeInHierarchy || g.GetComponent<Collider>() == null) return false;
            hit.transform = g.transform;
            hit.collider = g.GetComponent<Collider>();
            return true;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        /// <summary>The save file: CUBE_SAVE, or save.dat beside the program.</summary>
        public static string path = Environment.GetEnvironmentVariable("CUBE_SAVE") ?? Path.Combine(AppContext.BaseDirectory, "save.dat");

        static Dictionary<string, object> Values()
        {
            if (values == null) {
                values = new Dictionary<string, object>();
                if (File.Exists(path)) Parse(File.ReadAllBytes(path));
            }
            return values;
        }
        static void Parse(byte[] data)
        {
            foreach (string line in Encoding.UTF8.GetString(data).Split('\n')) {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string v = Uri.UnescapeDataString(p[2]);
                values[Uri.UnescapeDataString(p[1])] = p[0] == "i" ? int.Parse(v) : v;
            }
        }
        public static int GetInt(string key, int def = 0) { return Values().TryGetValue(key, out object v) && v is int i ? i : def; }
        public static string GetString(string key, string def = "") { return Values().TryGetValue(key, out object v) && v is string s ? s : def; }
        public static void SetInt(string key, int value) { Values()[key] = value; }
        public static void SetString(string key, string value) { Values()[key] = value; }
        /// <summary>Serialises the prefs into the save stand-in's buffer; WiiUSave's FlushQuota writes it.</summary>
        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var kv in Values())
                sb.Append(kv.Value is int ? "i" : "s").Append('\t').Append(Uri.EscapeDataString(kv.Key)).Append('\t')
                  .Append(Uri.EscapeDataString(kv.Value.ToString())).Append('\n');
            WiiUPlayerPrefsHelper.rawData = Encoding.UTF8.GetBytes(sb.ToString());
        }
    }

    public static class Resources
    {
        /// <summary>The art is missing: every path gives a blank placeholder of that name.</summary>
        public static Object Load(string path) { return new Texture2D { name = path }; }
        public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
        public static Object Load(string path, Type type) { var o = (Object)Activator.CreateInstance(type); o.name = path; return o; }
        public static void UnloadAsset(Object asset) { }
    }
}
