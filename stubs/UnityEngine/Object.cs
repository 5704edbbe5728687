// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only what the game's scripts call, run for real by Engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static Object Instantiate(Object original)
        {
            Transform t = original is Component ? ((Component)original).transform : ((GameObject)original).transform;
            return Instantiate(original, t.position, t.rotation);
        }

        // Copies the object with every component and its fields; the clone joins the scene and,
        // when active, wakes at once, as Unity does. A component passed gives its copy back.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Component c = original as Component;
            GameObject source = c != null ? c.gameObject : (GameObject)original;
            GameObject go = new GameObject(source.name + "(Clone)", false);
            go.activeSelf = source.activeSelf;
            go.transform.position = position;
            go.transform.rotation = rotation;
            go.transform.localScale = source.transform.localScale;
            for (int i = 1; i < source.components.Count; i++)
            {
                // MemberwiseClone copies each field shallowly, so a list or array a component
                // holds is shared with the original, unlike Unity, which gives the clone its own
                // copies of serialized lists and arrays.
                Component copy = (Component)source.components[i].MemberwiseClone();
                copy.go = go;
                copy.awoken = copy.started = false;
                Renderer r = copy as Renderer;
                if (r != null) r.ResetInstance();
                go.components.Add(copy);
            }
            Engine.Add(go);
            return c != null ? go.components[source.components.IndexOf(c)] : go;
        }

        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.Destroy(obj);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        public bool activeSelf = true;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            components.Add(new Transform { go = this });
            if (inScene) Engine.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public bool active { get { return activeSelf; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (value) Engine.Wake(this); else Engine.StopCoroutines(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.go = this;
            components.Add(c);
            if (activeSelf) Engine.Wake(this);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T && !c.destroyed) return (T)c;
            return null;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if (c.GetType().Name == type && !c.destroyed) return c;
            return null;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
                if (go.activeSelf && !go.destroyed && go.name == name) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public Renderer renderer { get { return go.renderer; } }
        public AudioSource audio { get { return go.GetComponent<AudioSource>(); } }
        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public Component GetComponent(string type) { return go.GetComponent(type); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here: setting it runs no OnEnable or OnDisable, as Unity's enabled
        /// property does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the routine up to its first yield now, then once a frame (Engine.RunFrame).
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = this, routine = routine };
            if (co.Step()) Engine.coroutines.Add(co);
            return co;
        }
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;

        // Advances one step unless it waits on an unfinished operation; false once it is over.
        internal bool Step()
        {
            // Only an unfinished AsyncOperation holds the routine back; any other yielded value, a
            // Coroutine included, resumes it next frame, whereas Unity waits for a yielded
            // Coroutine to finish.
            AsyncOperation wait = routine.Current as AsyncOperation;
            if (wait != null && !wait.isDone) return true;
            return routine.MoveNext();
        }
    }

    public class YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone;
    }

    public class Transform : Component
    {
        /// <summary>
        /// A bare world position with no parent, so no transform moves with another, unlike Unity's
        /// hierarchy.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;
    }
}
