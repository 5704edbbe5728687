// Stand-in for the Unity player loop: holds the scene and runs its frames, so that the host
// program (player/) can drive the game's scripts without the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        public static readonly List<Exception> errors = new List<Exception>();
        public static bool quit;

        // A prefab: an object kept out of the scene, so it never runs; Instantiate copies it in.
        public static GameObject Asset(string name)
        {
            return new GameObject(name, false);
        }

        internal static void Add(GameObject go)
        {
            go.inScene = true;
            objects.Add(go);
            Wake(go);
        }

        internal static void Wake(GameObject go)
        {
            if (!go.inScene || !go.activeSelf) return;
            foreach (Component c in go.components.ToArray())
            {
                if (c.awoken || !go.activeSelf) continue;
                c.awoken = true;
                Call(c, "Awake");
            }
        }

        internal static void Destroy(Object obj)
        {
            if (!doomed.Contains(obj)) doomed.Add(obj);
        }

        internal static void StopCoroutines(GameObject go)
        {
            coroutines.RemoveAll(co => co.owner.go == go);
        }

        // One frame: Start for behaviours new to it, Update, coroutines, OnGUI, then the
        // destroyed objects leave and the frame's input is cleared.
        public static void RunFrame()
        {
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour mb in live)
            {
                if (mb.started || !Runs(mb)) continue;
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (MonoBehaviour mb in Live())
                if (mb.started && Runs(mb)) Call(mb, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!coroutines.Contains(co)) continue;
                if (co.owner.destroyed || co.owner.go.destroyed || !co.Step()) coroutines.Remove(co);
            }
            GUI.BeginFrame();
            foreach (MonoBehaviour mb in Live())
            {
                if (!mb.started || !Runs(mb)) continue;
                GUI.enabled = true;
                Call(mb, "OnGUI");
            }
            GUI.EndFrame();
            foreach (Object obj in doomed)
            {
                obj.destroyed = true;
                GameObject go = obj as GameObject;
                if (go != null)
                {
                    objects.Remove(go);
                    StopCoroutines(go);
                    foreach (Component c in go.components) c.destroyed = true;
                }
            }
            doomed.Clear();
            Input.EndFrame();
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
        }

        // Empties the scene and rewinds time and input, for a fresh start.
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            errors.Clear();
            quit = false;
            Time.time = 0;
            Time.timeScale = 1;
            Time.deltaTime = 1 / 60f;
            Input.EndFrame();
            Input.mousePosition = Vector3.zero;
            GUI.Clear();
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            return list;
        }

        static bool Runs(MonoBehaviour mb)
        {
            return mb.enabled && !mb.destroyed && mb.go.activeSelf && !mb.go.destroyed && mb.go.inScene;
        }

        // A script's exception is reported and the frame goes on, as in Unity.
        static void Call(Component c, string method)
        {
            string key = c.GetType().FullName + "." + method;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
                methods[key] = m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null) return;
            try { m.Invoke(c, null); }
            catch (TargetInvocationException e)
            {
                errors.Add(e.InnerException);
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
