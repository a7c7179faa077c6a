// A plain stand-in for the Unity engine: its object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform), coroutines' yield instructions and the attributes scripts carry.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The base of everything the engine owns. A destroyed Object compares equal to null and converts to false.
    /// </summary>
    public class Object
    {
        static int nextId;

        [NonSerialized] internal int m_Id = ++nextId;
        [NonSerialized] internal bool m_Destroyed;
        [NonSerialized] internal string m_Name = "";

        public string name
        {
            get
            {
                Component component = this as Component;
                if (component != null)
                    return component.m_GameObject != null ? component.m_GameObject.m_Name : "";
                return m_Name;
            }
            set
            {
                Component component = this as Component;
                if (component != null)
                {
                    if (component.m_GameObject != null)
                        component.m_GameObject.m_Name = value;
                }
                else
                    m_Name = value;
            }
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x), yNull = IsNull(y);
            if (xNull || yNull)
                return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null && !(other is Object))
                return false;
            return this == o;
        }

        public override int GetHashCode()
        {
            return m_Id;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        /// <summary>
        /// Removes obj at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>
        /// Removes obj t seconds (game time) from now, at the end of that frame.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            if (!ReferenceEquals(obj, null))
                Engine.QueueDestroy(obj, t);
        }

        /// <summary>
        /// Keeps a root object (and what is under it) across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.m_GameObject;
            if (go != null)
                go.m_Kept = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Engine.Instantiate(original, null, null, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Engine.Instantiate(original, parent, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Engine.Instantiate(original, null, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Engine.Instantiate(original, parent, position, rotation);
        }
    }

    /// <summary>
    /// A thing in a scene (or in a prefab): a name, a tag, an active flag, a Transform and components.
    /// </summary>
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> m_Components = new List<Component>();
        [NonSerialized] internal bool m_ActiveSelf = true;
        [NonSerialized] internal string m_Tag = "Untagged";
        [NonSerialized] internal bool m_IsPrefab;
        [NonSerialized] internal bool m_Hidden;
        [NonSerialized] internal bool m_Kept;
        [NonSerialized] readonly Transform m_Transform;

        public GameObject(string name)
        {
            m_Name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Transform.m_Awoken = true;
            m_Components.Add(m_Transform);
            Engine.Register(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        public string tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf)
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Whether this object belongs to the scene (not to a prefab, not removed).
        /// </summary>
        internal bool InScene
        {
            get
            {
                if (m_Destroyed)
                    return false;
                GameObject root = m_Transform.root.m_GameObject;
                return !root.m_IsPrefab && !root.m_Hidden;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
                return;
            m_ActiveSelf = value;
            Engine.ActivationChanged(this);
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.m_GameObject = this;
            m_Components.Add(component);
            Engine.ComponentAdded(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
                if (c is T t && !c.m_Destroyed)
                    return t;
            return default(T);
        }

        /// <summary>
        /// The first T on this object or its active children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null)
                return found;
            foreach (Transform child in m_Transform.m_Children.ToArray())
                if (child.m_GameObject.activeInHierarchy)
                {
                    found = child.m_GameObject.GetComponentInChildren<T>();
                    if (found != null)
                        return found;
                }
            return default(T);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                T found = t.m_GameObject.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }

        /// <summary>
        /// The first active scene object of that name.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.SceneObjectsSnapshot())
                if (go.m_Name == name && go.activeInHierarchy)
                    return go;
            return null;
        }

        /// <summary>
        /// The first active scene object with that tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.SceneObjectsSnapshot())
                if (go.m_Tag == tag && go.activeInHierarchy)
                    return go;
            return null;
        }
    }

    /// <summary>
    /// A part attached to a GameObject.
    /// </summary>
    public class Component : Object
    {
        [NonSerialized] internal GameObject m_GameObject;
        [NonSerialized] internal bool m_Awoken;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }

        /// <summary>
        /// The engine's own start-up for a component (an AudioSource playing on awake, ...).
        /// </summary>
        internal virtual void EngineAwake()
        {
        }
    }

    /// <summary>
    /// A component that can be turned on and off.
    /// </summary>
    public class Behaviour : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
    }

    /// <summary>
    /// The base of the game's scripts: the engine calls their Awake, Start, FixedUpdate, Update,
    /// OnTriggerEnter2D and OnDestroy (found by name, private too) and runs their coroutines.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool m_Started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        /// <summary>
        /// Starts the IEnumerator method of this script with that name.
        /// </summary>
        public Coroutine StartCoroutine(string methodName)
        {
            IEnumerator routine = Engine.CallCoroutineMethod(this, methodName);
            if (routine == null)
                return null;
            return Engine.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public enum Space
    {
        World = 0,
        Self = 1
    }

    /// <summary>
    /// Position, rotation and scale, relative to the parent; and the parent and children.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform m_Parent;
        [NonSerialized] internal readonly List<Transform> m_Children = new List<Transform>();
        Vector3 m_LocalPosition;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 lossyScale
        {
            get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
        }

        /// <summary>
        /// The world position: the parent's position plus the local position turned and scaled by the parent.
        /// </summary>
        public Vector3 position
        {
            get
            {
                if (m_Parent == null)
                    return m_LocalPosition;
                return m_Parent.position + m_Parent.rotation * Vector3.Scale(m_Parent.lossyScale, m_LocalPosition);
            }
            set
            {
                if (m_Parent == null)
                    m_LocalPosition = value;
                else
                    m_LocalPosition = Divide(Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position), m_Parent.lossyScale);
            }
        }

        static Vector3 Divide(Vector3 v, Vector3 s)
        {
            return new Vector3(s.x == 0f ? 0f : v.x / s.x, s.y == 0f ? 0f : v.y / s.y, s.z == 0f ? 0f : v.z / s.z);
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null)
                    t = t.m_Parent;
                return t;
            }
        }

        /// <summary>
        /// Moves this under parent (null: a root). worldPositionStays keeps its world position, rotation and scale.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            for (Transform t = parent; t != null; t = t.m_Parent)
                if (ReferenceEquals(t, this))
                    return;
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            if (m_Parent != null)
                m_Parent.m_Children.Remove(this);
            m_Parent = parent;
            if (parent != null)
                parent.m_Children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                m_LocalScale = parent == null ? worldScale : Divide(worldScale, parent.lossyScale);
            }
            Engine.ActivationChanged(m_GameObject);
        }

        public int childCount { get { return m_Children.Count; } }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return m_Children.ToArray().GetEnumerator();
        }

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        /// <summary>
        /// Moves by translation: in the object's own (turned) axes for Space.Self, in world axes for Space.World.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo)
        {
            if (relativeTo == Space.Self)
                position = position + rotation * translation;
            else
                position = position + translation;
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z), Space.Self);
        }

        /// <summary>
        /// Turns by the angles: after the own rotation for Space.Self, before it for Space.World.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
            if (relativeTo == Space.Self)
                m_LocalRotation = m_LocalRotation * turn;
            else
                rotation = turn * rotation;
        }
    }

    /// <summary>
    /// The base of what a coroutine may yield.
    /// </summary>
    public class YieldInstruction
    {
    }

    /// <summary>
    /// Resumes the coroutine after that many seconds of game time (halts while Time.timeScale is 0).
    /// </summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    /// <summary>
    /// A yield that holds the coroutine while keepWaiting is true.
    /// </summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    /// <summary>
    /// Resumes the coroutine after that many seconds of unscaled time (also while paused).
    /// </summary>
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        double waitUntil = -1;

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        public float waitTime { get; set; }

        public override bool keepWaiting
        {
            get
            {
                if (waitUntil < 0)
                    waitUntil = Time.s_Unscaled + waitTime;
                bool wait = Time.s_Unscaled < waitUntil - 1E-04;
                if (!wait)
                    waitUntil = -1;
                return wait;
            }
        }
    }

    /// <summary>
    /// A running coroutine (what StartCoroutine returns; a coroutine may yield it to wait for it).
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal int m_ReadyFrame;
        internal double m_ResumeAt = double.NegativeInfinity;
        internal Coroutine m_WaitFor;

        internal Coroutine()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    /// <summary>
    /// Art: a blank placeholder.
    /// </summary>
    public sealed class Sprite : Object
    {
    }

    /// <summary>
    /// A sound: a blank placeholder.
    /// </summary>
    public sealed class AudioClip : Object
    {
    }
}
