// Stand-in for the Unity engine's scene objects (UnityEngine.dll is not on this machine): Object,
// GameObject, Component, Behaviour, MonoBehaviour and Transform, with the members the game's scripts
// call. Objects live in one scene (Engine.scene); a destroyed object compares equal to null, as in
// the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Removes a GameObject with its components and their coroutines, or one component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null)
                return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Component c in go.components)
                    c.destroyed = true;
                go.components.Clear();
                Engine.scene.Remove(go);
            }
            else if (obj is Component)
                ((Component)obj).gameObject.components.Remove((Component)obj);
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
            go.kept = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            GameObject found = Engine.scene.Find(go => go.activeSelf && go.GetComponent(type) != null);
            return found == null ? null : found.GetComponent(type);
        }

        /// <summary>
        /// Clones a GameObject, or the GameObject of a component and returns the clone's matching
        /// component, named "name(Clone)", at the given pose.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.tag = source.tag;
            clone.activeSelf = source.activeSelf;
            clone.components.Clear();
            foreach (Component c in source.components)
            {
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            for (int i = 0; i < source.components.Count; i++)
                CopyFields(source.components[i], clone.components[i], source, clone);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            if (original is Component)
                return clone.components[source.components.IndexOf((Component)original)];
            return clone;
        }

        private static void CopyFields(Component from, Component to, GameObject source, GameObject clone)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (t == typeof(MonoBehaviour))
                        continue;
                    object value = f.GetValue(from);
                    if (ReferenceEquals(value, source))
                        value = clone;
                    else if (value is Component && ((Component)value).gameObject == source)
                        value = clone.components[source.components.IndexOf((Component)value)];
                    f.SetValue(to, value);
                }
            to.Cloned();
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// A new GameObject is in the scene at once, with its Transform.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return GetComponent<Transform>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public bool active
        {
            get { return activeSelf; }
            set { activeSelf = value; }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Components named by [RequireComponent] are added first when missing.
        /// </summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null)
                    AddComponent(r.m_Type0);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        /// <summary>
        /// Calls the method of that name on every script of this object, as the physics and the
        /// mouse do; a handler that returns IEnumerator runs as a coroutine.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.destroyed)
                    Engine.Call(mb, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.Find(go => go.activeSelf && go.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.scene.Find(go => go.activeSelf && go.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.scene.FindAll(go => go.activeSelf && go.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }
        public Animation animation { get { return gameObject.animation; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Light light { get { return GetComponent<Light>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Called on a clone after Instantiate copied the fields, for state that must not be shared.
        /// </summary>
        internal virtual void Cloned()
        {
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool loaded;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// No object here has a parent, so the local position is the position.
        /// </summary>
        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// Turns the object by angle degrees about a world axis through its own position.
        /// </summary>
        public void RotateAround(Vector3 axis, float angle)
        {
            rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }
}
