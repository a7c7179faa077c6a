// A plain stand-in for the Unity engine: the frame loop, scenes, Instantiate/Destroy, messages,
// coroutines, 2D trigger contacts, Time and SceneManager. The host drives it through Engine.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's loop as the host drives it: scenes, frames of a fixed 1/60 s, prefabs and input.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<GameObject> all = new List<GameObject>();
        static readonly List<Component> pendingAwake = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static HashSet<(int, int)> contacts = new HashSet<(int, int)>();
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();
        static string activeScene = "";
        static string pendingScene;
        static int building;
        static int quiet;

        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly Dictionary<string, int> keysDown = new Dictionary<string, int>();
        internal static Vector3 tilt = new Vector3(0f, 0f, -1f);

        /// <summary>
        /// Whether the device has a connection (Application.internetReachability).
        /// </summary>
        public static bool Online = true;

        /// <summary>
        /// Set by Application.Quit.
        /// </summary>
        public static bool QuitRequested { get; internal set; }

        public static void RegisterScene(string name, Action builder)
        {
            builders[name] = builder;
        }

        public static string ActiveScene { get { return activeScene; } }

        /// <summary>
        /// Scene objects (every depth, inactive and kept ones too; not prefabs), in creation order.
        /// </summary>
        public static IEnumerable<GameObject> Objects
        {
            get { return SceneObjectsSnapshot().ToList(); }
        }

        /// <summary>
        /// Loads a scene now: destroys every object not kept by DontDestroyOnLoad, makes name the active
        /// scene, resets timeSinceLevelLoad and runs its builder; then Awake on the built active objects.
        /// </summary>
        public static void LoadScene(string name)
        {
            Action builder;
            if (!builders.TryGetValue(name, out builder))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been registered.");
                return;
            }
            foreach (GameObject go in all.ToArray())
                if (go.transform.m_Parent == null && go.InScene && !go.m_Kept)
                    DestroyNow(go);
            all.RemoveAll(g => g.m_Destroyed);
            activeScene = name;
            Time.s_SinceLevel = 0;
            building++;
            try
            {
                builder();
            }
            finally
            {
                building--;
            }
            if (building == 0)
                RunPendingAwakes();
        }

        internal static void RequestScene(string name)
        {
            pendingScene = name;
        }

        /// <summary>
        /// One frame of 1/60 s: posted actions, Start, FixedUpdate and trigger contacts (while time runs),
        /// Update, coroutines, destroys, then a requested scene load.
        /// </summary>
        public static void Frame()
        {
            Time.frameCount++;
            // Each frame advances the clock by exactly 1/60 s times timeScale. Unity measures
            // deltaTime from the real time that has passed, so here it never varies with load.
            Time.deltaTime = FrameTime * Time.s_TimeScale;
            Time.s_Time += Time.deltaTime;
            Time.s_SinceLevel += Time.deltaTime;
            Time.s_Unscaled += FrameTime;

            int count = posted.Count;
            Action action;
            for (int i = 0; i < count && posted.TryDequeue(out action); i++)
                Guard(action);

            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.m_Started && mb.m_Awoken && Runs(mb))
                {
                    mb.m_Started = true;
                    Send(mb, "Start");
                }
            if (Time.s_TimeScale > 0f)
            {
                // FixedUpdate runs exactly once per frame here while timeScale is above 0. Unity
                // runs it on its own fixed step (0.02 s by default), which can mean zero or
                // several calls in one frame.
                foreach (MonoBehaviour mb in Behaviours())
                    if (mb.m_Started && Runs(mb))
                        Send(mb, "FixedUpdate");
                Contacts();
            }
            // Only Update is sent after FixedUpdate here. Unity also sends LateUpdate to every
            // running script after all Update calls, and this stub never calls it.
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.m_Started && Runs(mb))
                    Send(mb, "Update");
            RunCoroutines();
            RunDestroys();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        /// <summary>
        /// Frame() round(seconds * 60) times (unscaled: also while paused).
        /// </summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds * 60.0);
            for (int i = 0; i < frames; i++)
                Frame();
        }

        /// <summary>
        /// A new root object kept out of the scene (never updated, not found by Find); Instantiate copies it.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            prefab.m_IsPrefab = true;
            return prefab;
        }

        /// <summary>
        /// Runs action on the main thread at the start of the next frame (callable from any thread).
        /// </summary>
        public static void Post(Action action)
        {
            posted.Enqueue(action);
        }

        /// <summary>
        /// Sets an axis that Input.GetAxis and CrossPlatformInputManager.GetAxis read.
        /// </summary>
        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        /// <summary>
        /// Tilts the device: Input.acceleration.
        /// </summary>
        public static void Tilt(float x, float y)
        {
            tilt = new Vector3(x, y, tilt.z);
        }

        /// <summary>
        /// Presses or releases a key by Unity's name ("up", "down", "left", "right", "space").
        /// GetKeyDown is true during the next frame only.
        /// </summary>
        public static void SetKey(string name, bool down)
        {
            if (!down)
                keysDown.Remove(name);
            else if (!keysDown.ContainsKey(name))
                keysDown[name] = Time.frameCount + 1;
        }

        /// <summary>
        /// For tests: destroys everything (kept objects and prefabs too), clears input and time,
        /// Online = true, QuitRequested = false, Social.Active back to the default. Keeps the builders.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in all.ToArray())
                DestroyNow(go);
            all.Clear();
            pendingAwake.Clear();
            coroutines.Clear();
            destroys.Clear();
            contacts.Clear();
            Action action;
            while (posted.TryDequeue(out action))
            {
            }
            axes.Clear();
            keysDown.Clear();
            tilt = new Vector3(0f, 0f, -1f);
            Time.s_TimeScale = 1f;
            Time.s_Time = 0;
            Time.s_SinceLevel = 0;
            Time.s_Unscaled = 0;
            Time.deltaTime = 0f;
            Time.frameCount = 0;
            Online = true;
            QuitRequested = false;
            Social.Active = null;
            activeScene = "";
            pendingScene = null;
            building = 0;
            quiet = 0;
            Random.InitState(1);
        }

        // ---- objects ----

        internal static void Register(GameObject go)
        {
            all.Add(go);
        }

        internal static IEnumerable<GameObject> SceneObjectsSnapshot()
        {
            for (int i = 0; i < all.Count; i++)
                if (all[i].InScene)
                    yield return all[i];
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in all.ToArray())
                if (go.InScene && go.activeInHierarchy)
                    foreach (Component c in go.m_Components)
                        if (c is MonoBehaviour mb)
                            list.Add(mb);
            return list;
        }

        static bool Runs(MonoBehaviour mb)
        {
            return !mb.m_Destroyed && mb.enabled && mb.m_GameObject.InScene && mb.m_GameObject.activeInHierarchy;
        }

        static void Awake(Component c)
        {
            if (c.m_Awoken)
                return;
            if (building > 0)
            {
                pendingAwake.Add(c);
                return;
            }
            c.m_Awoken = true;
            // Only Awake follows here. Unity also sends OnEnable right after Awake, and OnDisable
            // on deactivation or destroy. This stub never sends either.
            c.EngineAwake();
            if (c is MonoBehaviour mb)
                Send(mb, "Awake");
        }

        static void RunPendingAwakes()
        {
            Component[] list = pendingAwake.ToArray();
            pendingAwake.Clear();
            foreach (Component c in list)
                if (!c.m_Destroyed && c.m_GameObject.InScene && c.m_GameObject.activeInHierarchy)
                    Awake(c);
        }

        internal static void ComponentAdded(Component c)
        {
            if (quiet == 0 && c.m_GameObject.InScene && c.m_GameObject.activeInHierarchy)
                Awake(c);
        }

        /// <summary>
        /// After SetActive or a new parent: Awake what became active for the first time; stop the
        /// coroutines of what became inactive.
        /// </summary>
        internal static void ActivationChanged(GameObject go)
        {
            if (quiet > 0 || go == null || !go.InScene)
                return;
            if (go.activeInHierarchy)
                AwakeTree(go.transform);
            else
                foreach (Coroutine c in coroutines)
                    if (!c.m_Done && c.m_Owner.m_GameObject != null && !c.m_Owner.m_GameObject.activeInHierarchy)
                        c.m_Done = true;
        }

        static void AwakeTree(Transform t)
        {
            if (!t.m_GameObject.m_ActiveSelf)
                return;
            foreach (Component c in t.m_GameObject.m_Components.ToArray())
                if (!c.m_Destroyed)
                    Awake(c);
            foreach (Transform child in t.m_Children.ToArray())
                AwakeTree(child);
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            destroys.Add(new KeyValuePair<Object, double>(obj, t > 0f ? Time.s_Time + t : double.NegativeInfinity));
        }

        static void RunDestroys()
        {
            foreach (KeyValuePair<Object, double> entry in destroys.ToArray())
                if (Time.s_Time >= entry.Value - 1E-04)
                {
                    destroys.Remove(entry);
                    DestroyNow(entry.Key);
                }
            all.RemoveAll(g => g.m_Destroyed);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
                return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.m_Children.ToArray())
                    DestroyNow(child.m_GameObject);
                Transform parent = go.transform.m_Parent;
                if (parent != null)
                    parent.m_Children.Remove(go.transform);
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components)
                {
                    if (c is MonoBehaviour mb && c.m_Awoken)
                        Send(mb, "OnDestroy");
                    c.m_Destroyed = true;
                }
                return;
            }
            Component component = obj as Component;
            // Destroying a Transform is silently ignored in this stub. Unity refuses it as well,
            // but logs an error that destroying the transform component is not permitted.
            if (component is Transform)
                return;
            obj.m_Destroyed = true;
            if (component != null && component.m_GameObject != null)
                component.m_GameObject.m_Components.Remove(component);
        }

        // ---- Instantiate ----

        /// <summary>
        /// Copies original's object tree into the scene (or under parent): engine components with all
        /// their state, scripts with their serialized fields, references inside the tree pointing at the
        /// copies. The copy is named "name(Clone)".
        /// </summary>
        internal static Object Instantiate(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).m_GameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy;
            quiet++;
            try
            {
                copy = CloneTree(source, map);
                copy.m_Name = source.m_Name + "(Clone)";
                foreach (KeyValuePair<Object, Object> pair in map)
                    if (pair.Key is Component && !(pair.Key is Transform))
                        CopyFields(pair.Key, pair.Value, map);
                Transform t = copy.transform;
                if (position.HasValue)
                {
                    if (parent != null)
                        t.SetParent(parent, false);
                    t.position = position.Value;
                    t.rotation = rotation.Value;
                }
                else if (parent != null)
                    t.SetParent(parent, false);
                else
                {
                    t.position = source.transform.position;
                    t.rotation = source.transform.rotation;
                }
            }
            finally
            {
                quiet--;
            }
            if (quiet == 0 && copy.InScene && copy.activeInHierarchy)
                AwakeTree(copy.transform);
            return original is GameObject ? copy : map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.m_Name);
            copy.m_Tag = source.m_Tag;
            copy.m_ActiveSelf = source.m_ActiveSelf;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed)
                    continue;
                Component made = (Component)Activator.CreateInstance(c.GetType(), true);
                made.m_GameObject = copy;
                copy.m_Components.Add(made);
                map[c] = made;
            }
            foreach (Transform child in source.transform.m_Children)
            {
                GameObject childCopy = CloneTree(child.m_GameObject, map);
                childCopy.transform.m_Parent = copy.transform;
                copy.transform.m_Children.Add(childCopy.transform);
            }
            return copy;
        }

        static bool IsEngineType(Type t)
        {
            return t.Assembly == typeof(Engine).Assembly;
        }

        /// <summary>
        /// Copies the fields that Unity would: every field of engine types (but [NonSerialized] ones),
        /// the serialized fields of the game's types (public or [SerializeField], of a serializable type).
        /// </summary>
        static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            for (Type t = source.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool engine = IsEngineType(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false))
                        continue;
                    if (!engine && (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || !IsSerializable(f.FieldType)))
                        continue;
                    f.SetValue(target, CopyValue(f.GetValue(source), map));
                }
            }
        }

        static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
                return true;
            if (t.IsArray)
                return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return IsSerializable(t.GetGenericArguments()[0]);
            if (t.IsValueType)
                return !t.IsGenericType;
            return t.IsClass && !typeof(Delegate).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string || value.GetType().IsValueType)
                return value;
            Delegate call = value as Delegate;
            if (call != null)
            {
                // A listener wired as the Inspector would points at the copy of its target.
                Object target;
                return call.Target is Object && map.TryGetValue((Object)call.Target, out target)
                    ? Delegate.CreateDelegate(call.GetType(), target, call.Method) : value;
            }
            Object obj = value as Object;
            if (!ReferenceEquals(obj, null))
            {
                Object mapped;
                return map.TryGetValue(obj, out mapped) ? mapped : obj;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            Type type = value.GetType();
            if (value is IList list && type.IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in list)
                    copy.Add(CopyValue(item, map));
                return copy;
            }
            if (value is IDictionary dictionary)
            {
                IDictionary copy = (IDictionary)Activator.CreateInstance(type);
                foreach (DictionaryEntry entry in dictionary)
                    copy[entry.Key] = CopyValue(entry.Value, map);
                return copy;
            }
            if (type.Assembly == typeof(object).Assembly)
                return value;
            object made = Activator.CreateInstance(type, true);
            CopyFields(value, made, map);
            return made;
        }

        // ---- messages ----

        static MethodInfo FindMessage(Type type, string name, int arguments)
        {
            MethodInfo found;
            if (messages.TryGetValue((type, name, arguments), out found))
                return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == arguments)
                    {
                        found = m;
                        break;
                    }
            messages[(type, name, arguments)] = found;
            return found;
        }

        /// <summary>
        /// Calls the script's message method of that name, if it has one (an exception is logged, as Unity does).
        /// </summary>
        internal static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo method = FindMessage(mb.GetType(), message, args.Length);
            if (method == null)
                return;
            object result = null;
            try
            {
                result = method.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            if (result is IEnumerator routine)
                StartCoroutine(mb, routine);
        }

        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("Coroutine couldn't be started: routine is null.");
                return null;
            }
            if (owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine();
            c.m_Owner = owner;
            c.m_Stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        /// <summary>
        /// Calls the script's IEnumerator method of that name (private too, no parameters).
        /// </summary>
        internal static IEnumerator CallCoroutineMethod(MonoBehaviour mb, string methodName)
        {
            MethodInfo method = FindMessage(mb.GetType(), methodName, 0);
            if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            try
            {
                return (IEnumerator)method.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        /// <summary>
        /// Runs a coroutine to its next yield and records what it waits for.
        /// </summary>
        static void Step(Coroutine c)
        {
            while (!c.m_Done)
            {
                if (c.m_Stack.Count == 0)
                {
                    c.m_Done = true;
                    return;
                }
                IEnumerator top = c.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    c.m_Done = true;
                    return;
                }
                if (c.m_Done)
                    return;
                if (!moved)
                {
                    c.m_Stack.Pop();
                    continue;
                }
                object yielded = top.Current;
                c.m_ReadyFrame = Time.frameCount + 1;
                c.m_ResumeAt = double.NegativeInfinity;
                c.m_WaitFor = null;
                // Only WaitForSeconds, Coroutine and nested IEnumerator yields are told apart.
                // Anything else, such as WaitForFixedUpdate or WaitForEndOfFrame, just resumes on
                // the next frame's coroutine pass. Unity resumes those after the fixed step or at
                // the end of the frame.
                if (yielded is WaitForSeconds wait)
                    c.m_ResumeAt = Time.s_Time + wait.m_Seconds;
                else if (yielded is Coroutine other)
                    c.m_WaitFor = other;
                else if (yielded is IEnumerator nested)
                {
                    c.m_Stack.Push(nested);
                    continue;
                }
                return;
            }
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.m_Done)
                    continue;
                GameObject go = c.m_Owner.m_GameObject;
                if (c.m_Owner.m_Destroyed || go.m_Destroyed || !go.activeInHierarchy)
                {
                    c.m_Done = true;
                    continue;
                }
                if (Time.frameCount < c.m_ReadyFrame || Time.s_Time < c.m_ResumeAt - 1E-04)
                    continue;
                if (c.m_WaitFor != null && !c.m_WaitFor.m_Done)
                    continue;
                Step(c);
            }
            coroutines.RemoveAll(c => c.m_Done);
        }

        // ---- 2D trigger contacts ----

        /// <summary>
        /// Sends OnTriggerEnter2D to every script on both objects when two enabled colliders on active
        /// objects start to overlap (axis-aligned boxes of their size around their world positions).
        /// </summary>
        static void Contacts()
        {
            // Overlap here is a plain box test on the object's world position and the collider's
            // size, ignoring offset, scale and rotation. Unlike Unity's 2D physics, neither
            // isTrigger nor a Rigidbody2D is checked, and OnTriggerStay2D and OnTriggerExit2D are
            // never sent.
            List<Collider2D> colliders = new List<Collider2D>();
            List<Vector2> centers = new List<Vector2>();
            foreach (GameObject go in all.ToArray())
                if (go.InScene && go.activeInHierarchy)
                    foreach (Component c in go.m_Components)
                        if (c is Collider2D collider && collider.enabled && !c.m_Destroyed)
                        {
                            colliders.Add(collider);
                            centers.Add(go.transform.position);
                        }
            HashSet<(int, int)> now = new HashSet<(int, int)>();
            List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.m_GameObject == (object)b.m_GameObject)
                        continue;
                    if (Math.Abs(centers[i].x - centers[j].x) * 2f >= a.size.x + b.size.x
                        || Math.Abs(centers[i].y - centers[j].y) * 2f >= a.size.y + b.size.y)
                        continue;
                    (int, int) key = a.m_Id < b.m_Id ? (a.m_Id, b.m_Id) : (b.m_Id, a.m_Id);
                    now.Add(key);
                    if (!contacts.Contains(key))
                        entered.Add((a, b));
                }
            contacts = now;
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                SendToAll(a.m_GameObject, "OnTriggerEnter2D", b);
                SendToAll(b.m_GameObject, "OnTriggerEnter2D", a);
            }
        }

        static void SendToAll(GameObject go, string message, object argument)
        {
            if (go.m_Destroyed)
                return;
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && !c.m_Destroyed)
                    Send(mb, message, argument);
        }
    }

    /// <summary>
    /// The simulated clock: 1/60 s a frame, scaled by timeScale; the unscaled clock runs also while paused.
    /// </summary>
    public static class Time
    {
        internal static double s_Time;
        internal static double s_SinceLevel;
        internal static double s_Unscaled;
        internal static float s_TimeScale = 1f;

        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)s_Time; } }
        public static float timeSinceLevelLoad { get { return (float)s_SinceLevel; } }
        public static int frameCount { get; internal set; }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = Math.Max(0f, value); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A loaded scene: its name.
    /// </summary>
    public struct Scene
    {
        readonly string m_Name;

        internal Scene(string name)
        {
            m_Name = name;
        }

        public string name { get { return m_Name; } }
    }

    /// <summary>
    /// Scene loading: the load happens at the end of the current frame.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.RequestScene(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return new Scene(Engine.ActiveScene);
        }
    }
}
