// Stand-in for the Unity engine (UnityEngine): Engine, the extra API for the host and tests (scenes, resources,
// the frame loop) and the engine's own bookkeeping (objects, messages, Invoke, coroutines, Destroy, level loads).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Engine
    {
        // ---- public API ----

        public static int Frame { get; private set; }
        public static Action<string> Output { get; set; } = Console.WriteLine;
        public static string PrefsPath { get; set; } = "playerprefs.txt";
        public static bool QuitRequested { get; set; }
        /// <summary>How many scenes have been loaded, reloads of the same one included.</summary>
        public static int Loads { get; private set; }

        public static void Reset()
        {
            foreach (GameObject go in s_objects.ToArray())
                if (go.m_transform.m_parent == null) DestroyGameObject(go);
            s_objects.Clear();
            s_allComponents = null;
            s_behaviours.Clear();
            s_invokes.Clear();
            s_coroutines.Clear();
            s_pendingDestroy.Clear();
            s_delayedDestroy.Clear();
            s_pendingLoad = -1;
            s_scenes.Clear();
            s_resourceMakers.Clear();
            s_resourceOrder.Clear();
            s_resourceCache.Clear();
            s_building = false;
            s_prefabDepth = 0;
            s_fixedAccumulator = 0;
            Frame = 0;
            QuitRequested = false;
            Time.Reset();
            Application.s_loadedLevel = 0;
            Application.s_loadedLevelName = "";
            PlayerPrefs.Forget();
            Input.ResetAll();
            Screen.ResetState();
            QualitySettings.ResetState();
            Random.Seed(0);
        }

        public static void RegisterScene(string name, Action build)
        {
            s_scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        public static void RegisterResource(string path, Func<Object> make)
        {
            path = NormalizePath(path);
            if (!s_resourceMakers.ContainsKey(path)) s_resourceOrder.Add(path);
            s_resourceMakers[path] = make;
            s_resourceCache.Remove(path);
        }

        public static void LoadScene(string name)
        {
            int index = SceneIndex(name);
            if (index < 0) throw new ArgumentException("No scene named '" + name + "' is registered.");
            LoadScene(index);
        }

        // Immediate: destroys the objects not kept by DontDestroyOnLoad, builds the scene,
        // wakes its objects (Awake, OnEnable), then sends OnLevelWasLoaded.
        public static void LoadScene(int index)
        {
            if (index < 0 || index >= s_scenes.Count) throw new ArgumentOutOfRangeException("index", "No scene " + index + " is registered.");
            foreach (GameObject go in s_objects.ToArray())
                if (!go.destroyed && go.m_transform.m_parent == null && !Persistent(go)) DestroyGameObject(go);
            Compact();
            Loads++;
            Application.s_loadedLevel = index;
            Application.s_loadedLevelName = s_scenes[index].Key;
            s_building = true;
            try
            {
                s_scenes[index].Value();
            }
            finally
            {
                s_building = false;
            }
            foreach (MonoBehaviour b in s_behaviours.ToArray()) Refresh(b);
            foreach (MonoBehaviour b in s_behaviours.ToArray())
            {
                if (!b.awoken || !Runs(b)) continue;
                MethodInfo m = MessageMethod(b.GetType(), Msg.OnLevelWasLoaded);
                if (m != null) Call(b, m, m.GetParameters().Length == 1 ? new object[] { index } : null);
            }
        }

        public static void RunFrame()
        {
            Frame++;
            // Every frame lasts the fixed Time.FrameLength scaled by timeScale. In Unity,
            // deltaTime follows the real time between frames and is capped by
            // Time.maximumDeltaTime.
            Time.s_deltaTime = (float)(Time.FrameLength * Time.s_timeScale);
            Time.s_time += Time.s_deltaTime;
            Time.s_realtime += Time.FrameLength;

            // 1. Start for behaviours that have not started yet.
            foreach (MonoBehaviour b in s_behaviours.ToArray())
            {
                if (b.started || !b.awoken || !Runs(b)) continue;
                b.started = true;
                MethodInfo m = MessageMethod(b.GetType(), Msg.Start);
                if (m == null) continue;
                IEnumerator routine = Call(b, m, null) as IEnumerator;
                if (routine != null) StartCoroutine(b, routine);
            }

            // 2. Fixed steps.
            s_fixedAccumulator += Time.s_deltaTime;
            while (Time.s_fixedDeltaTime > 0f && s_fixedAccumulator >= Time.s_fixedDeltaTime)
            {
                s_fixedAccumulator -= Time.s_fixedDeltaTime;
                Time.s_inFixedStep = true;
                try
                {
                    SendToStarted(Msg.FixedUpdate);
                    Physics.Step(Time.s_fixedDeltaTime);
                }
                finally
                {
                    Time.s_inFixedStep = false;
                }
            }

            // 3. OnMouseDown, Update, Invokes, coroutines, animation, audio, LateUpdate.
            MouseDown();
            SendToStarted(Msg.Update);
            RunInvokes();
            RunCoroutines();
            Animation.Step(Time.deltaTime);
            AudioSource.Step(Time.deltaTime);
            SendToStarted(Msg.LateUpdate);

            // Rendering (nothing is drawn): OnRenderObject while a camera is live; GL keeps the frame's lines.
            GL.BeginFrame();
            // OnRenderObject is sent once per frame here, and only while some camera exists. Unity
            // calls it after each camera renders, so with two cameras it runs twice there.
            if (Object.FindObjectOfType(typeof(Camera)) != null) SendToStarted(Msg.OnRenderObject);
            GL.EndFrame();

            // 4. GUI.
            GUI.BeginFrame();
            SendToStarted(Msg.OnGUI);
            GUI.EndFrame();

            // 5. Input of this frame is over.
            Input.EndFrame();

            // 6. Destroy, then level load.
            foreach (KeyValuePair<Object, double> d in s_delayedDestroy.ToArray())
            {
                if (Time.s_time + 1e-9 < d.Value) continue;
                s_delayedDestroy.Remove(d);
                s_pendingDestroy.Add(d.Key);
            }
            // Objects destroyed during this frame were still live for OnRenderObject and OnGUI
            // above. Unity finishes destruction before rendering, so there they miss those calls.
            Object[] pending = s_pendingDestroy.ToArray();
            s_pendingDestroy.Clear();
            foreach (Object o in pending) DestroyNow(o);
            Compact();
            if (s_pendingLoad >= 0)
            {
                int level = s_pendingLoad;
                s_pendingLoad = -1;
                LoadScene(level);
            }
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds * 60.0);
            for (int i = 0; i < frames && !QuitRequested; i++) RunFrame();
        }

        // All live components of all live game objects (active or not; prefabs excluded). The list is
        // kept until an object or component is added, destroyed or made a prefab (then s_allComponents
        // is set to null), so the per-step callers (physics, raycasts, animation, audio) share it.
        internal static IEnumerable<Component> AllComponents()
        {
            if (s_allComponents == null)
            {
                List<Component> all = new List<Component>();
                foreach (GameObject go in Objects())
                    foreach (Component c in go.m_components)
                        if (!c.destroyed) all.Add(c);
                s_allComponents = all;
            }
            return s_allComponents;
        }

        // ---- objects ----

        private static readonly List<GameObject> s_objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static List<Component> s_allComponents;
        private static bool s_building;
        private static int s_prefabDepth;
        private static double s_fixedAccumulator;

        internal static bool BuildingPrefab { get { return s_prefabDepth > 0; } }

        internal static void AddObject(GameObject go)
        {
            if (!go.isPrefab) s_objects.Add(go);
            s_allComponents = null;
        }

        internal static void AddComponent(Component c)
        {
            s_allComponents = null;
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && !c.m_gameObject.isPrefab) s_behaviours.Add(b);
        }

        // Live scene objects in creation order (a copy).
        internal static GameObject[] Objects()
        {
            List<GameObject> live = new List<GameObject>(s_objects.Count);
            foreach (GameObject go in s_objects)
                if (!go.destroyed && !go.isPrefab) live.Add(go);
            return live.ToArray();
        }

        private static void Compact()
        {
            s_objects.RemoveAll(go => go.destroyed || go.isPrefab);
            s_behaviours.RemoveAll(b => b.destroyed);
        }

        private static bool Persistent(GameObject go)
        {
            foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
                if (t.gameObject.m_dontDestroyOnLoad) return true;
            return false;
        }

        private static bool Runs(MonoBehaviour b)
        {
            return !b.destroyed && b.m_enabled && b.m_gameObject.activeInHierarchy;
        }

        private static readonly Dictionary<string, Type> s_componentTypes = new Dictionary<string, Type>();

        internal static Type FindComponentType(string name)
        {
            Type found;
            if (s_componentTypes.TryGetValue(name, out found)) return found;
            List<Assembly> assemblies = new List<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            assemblies.Sort((a, b) => (a.GetName().Name == "Game" ? 0 : 1).CompareTo(b.GetName().Name == "Game" ? 0 : 1));
            foreach (Assembly a in assemblies)
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t == null || !typeof(Component).IsAssignableFrom(t) || t.IsAbstract) continue;
                    if (t.Name == name || t.FullName == name) { found = t; break; }
                }
                if (found != null) break;
            }
            if (found != null) s_componentTypes[name] = found;
            return found;
        }

        // ---- activity: Awake, OnEnable, OnDisable follow the object's state ----

        // Brings a behaviour's messages in line with its state: Awake the first time its object is
        // active, OnEnable / OnDisable when "active and enabled" changes; coroutines stop when inactive.
        internal static void Refresh(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || b.destroyed || s_building || b.m_gameObject.isPrefab) return;
            bool live = b.m_gameObject.activeInHierarchy;
            if (live && !b.awoken)
            {
                b.awoken = true;
                Send(b, Msg.Awake);
                live = !b.destroyed && b.m_gameObject.activeInHierarchy;
            }
            bool run = live && b.m_enabled;
            if (run && !b.enableCalled)
            {
                b.enableCalled = true;
                Send(b, Msg.OnEnable);
            }
            else if (!run && b.enableCalled)
            {
                b.enableCalled = false;
                Send(b, Msg.OnDisable);
            }
            if (!live) StopCoroutines(b);
        }

        internal static void RefreshTree(GameObject go)
        {
            if (s_building || go.isPrefab) return;
            foreach (MonoBehaviour b in go.GetComponentsInChildren<MonoBehaviour>(true)) Refresh(b);
        }

        // ---- messages ----

        internal enum Msg
        {
            Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, OnDisable, OnDestroy,
            OnLevelWasLoaded, OnApplicationQuit, OnRenderObject,
        }

        private static readonly int s_msgCount = Enum.GetValues(typeof(Msg)).Length;
        private static readonly Dictionary<Type, MethodInfo[]> s_messageCache = new Dictionary<Type, MethodInfo[]>();

        private static MethodInfo MessageMethod(Type type, Msg msg)
        {
            MethodInfo[] methods;
            if (!s_messageCache.TryGetValue(type, out methods))
            {
                methods = new MethodInfo[s_msgCount];
                for (int i = 0; i < s_msgCount; i++) methods[i] = FindMessage(type, ((Msg)i).ToString());
                s_messageCache[type] = methods;
            }
            return methods[(int)msg];
        }

        // The most derived declaration without parameters (OnLevelWasLoaded may take the level index instead).
        private static MethodInfo FindMessage(Type type, string name)
        {
            MethodInfo oneInt = null;
            foreach (MethodInfo m in Candidates(type, name))
            {
                // Candidates come most derived type first: a match of a more derived type wins.
                if (oneInt != null && m.DeclaringType != oneInt.DeclaringType) break;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) return m;
                if (name == "OnLevelWasLoaded" && ps[0].ParameterType == typeof(int)) oneInt = m;
            }
            return oneInt;
        }

        private static void Send(MonoBehaviour b, Msg msg)
        {
            MethodInfo m = MessageMethod(b.GetType(), msg);
            if (m != null) Call(b, m, null);
        }

        private static void SendToStarted(Msg msg)
        {
            foreach (MonoBehaviour b in s_behaviours.ToArray())
            {
                if (!b.started || !Runs(b)) continue;
                Send(b, msg);
            }
        }

        // A press of the left mouse button sends OnMouseDown to the collider under the mouse, as the main camera sees it.
        private static void MouseDown()
        {
            // Only the press message is sent. OnMouseUp, OnMouseUpAsButton, OnMouseDrag,
            // OnMouseEnter, OnMouseOver and OnMouseExit, which Unity also sends, never arrive from
            // this stub.
            if (!Input.GetMouseButtonDown(0)) return;
            Camera cam = Camera.main;
            if (cam == null) return;
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray.origin, ray.direction, out hit))
                SendMessage(hit.collider.gameObject, "OnMouseDown", null, false, SendMessageOptions.DontRequireReceiver);
        }

        // Sends a message to every running behaviour (used by Application.Quit).
        internal static void Broadcast(Msg msg)
        {
            foreach (MonoBehaviour b in s_behaviours.ToArray())
                if (b.awoken && Runs(b)) Send(b, msg);
        }

        // A script's exception is logged and the engine goes on, as Unity does.
        private static object Call(Component target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                // Only the exception's type, message and throwing method reach the log (see
                // Debug.LogException). Unity's log entry also carries the stack trace.
                Debug.LogException(e);
                return null;
            }
        }

        private static readonly Dictionary<KeyValuePair<Type, string>, List<MethodInfo>> s_sendCache =
            new Dictionary<KeyValuePair<Type, string>, List<MethodInfo>>();

        private static List<MethodInfo> Candidates(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            List<MethodInfo> list;
            if (s_sendCache.TryGetValue(key, out list)) return list;
            list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
            s_sendCache[key] = list;
            return list;
        }

        internal static void SendMessage(GameObject go, string methodName, object value, bool hasValue, SendMessageOptions options)
        {
            bool received = false;
            if (go.activeInHierarchy)
            {
                foreach (Component c in go.m_components.ToArray())
                {
                    // Only scripts receive messages, as in Unity (AudioSource.Play is no receiver of "Play").
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (c.destroyed || mb == null) continue;
                    List<MethodInfo> candidates = Candidates(c.GetType(), methodName);
                    if (candidates.Count == 0) continue;
                    MethodInfo chosen = null;
                    if (hasValue)
                        foreach (MethodInfo m in candidates)
                            if (m.GetParameters().Length == 1 && Accepts(m.GetParameters()[0].ParameterType, value)) { chosen = m; break; }
                    if (chosen == null)
                        foreach (MethodInfo m in candidates)
                            if (m.GetParameters().Length == 0) { chosen = m; break; }
                    if (chosen == null) chosen = candidates[0];
                    received = true;
                    // A method that takes an argument is not called without one: Unity logs an error.
                    if (!hasValue && chosen.GetParameters().Length == 1)
                    {
                        Debug.LogError("SendMessage " + methodName + " on " + c.GetType().Name + " was given no argument, but the method takes one; it is not called.");
                        continue;
                    }
                    ParameterInfo[] ps = chosen.GetParameters();
                    object[] args = ps.Length == 0 ? null : new object[] { ConvertArg(value, ps[0].ParameterType) };
                    IEnumerator routine = Call(c, chosen, args) as IEnumerator;
                    if (routine != null && typeof(IEnumerator).IsAssignableFrom(chosen.ReturnType)) StartCoroutine(mb, routine);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        private static bool Accepts(Type parameterType, object value)
        {
            if (value == null) return !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null;
            if (parameterType.IsInstanceOfType(value)) return true;
            return value is IConvertible && (parameterType.IsPrimitive || parameterType.IsEnum);
        }

        private static object ConvertArg(object value, Type parameterType)
        {
            if (value != null && parameterType.IsInstanceOfType(value)) return value;
            if (value is IConvertible && parameterType.IsPrimitive)
                return Convert.ChangeType(value, parameterType, System.Globalization.CultureInfo.InvariantCulture);
            if (value is IConvertible && parameterType.IsEnum)
                return Enum.ToObject(parameterType, value);
            return parameterType.IsValueType ? Activator.CreateInstance(parameterType) : null;
        }

        // ---- Invoke ----

        private sealed class PendingInvoke
        {
            public MonoBehaviour owner;
            public string name;
            public double due;
            public bool canceled;
        }

        private static readonly List<PendingInvoke> s_invokes = new List<PendingInvoke>();

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float delay)
        {
            s_invokes.Add(new PendingInvoke { owner = owner, name = methodName, due = Time.s_time + delay });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string methodName)
        {
            foreach (PendingInvoke p in s_invokes)
                if (ReferenceEquals(p.owner, owner) && (methodName == null || p.name == methodName)) p.canceled = true;
            s_invokes.RemoveAll(p => p.canceled);
        }

        private static void RunInvokes()
        {
            List<PendingInvoke> due = new List<PendingInvoke>();
            foreach (PendingInvoke p in s_invokes)
                if (p.due <= Time.s_time + 1e-9) due.Add(p);
            if (due.Count == 0) return;
            // Stable sort: by due time, then in the order they were asked for.
            List<PendingInvoke> ordered = new List<PendingInvoke>(due);
            ordered.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : due.IndexOf(a).CompareTo(due.IndexOf(b)));
            foreach (PendingInvoke p in ordered) s_invokes.Remove(p);
            foreach (PendingInvoke p in ordered)
            {
                if (p.canceled || p.owner.destroyed) continue;
                MethodInfo m = null;
                foreach (MethodInfo c in Candidates(p.owner.GetType(), p.name))
                    if (c.GetParameters().Length == 0) { m = c; break; }
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + p.owner.GetType().Name + "." + p.name + " couldn't be called.");
                    continue;
                }
                Call(p.owner, m, null);
            }
        }

        // ---- coroutines ----

        private static readonly List<Coroutine> s_coroutines = new List<Coroutine>();

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (owner.destroyed || !owner.m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine);
            co.Step();
            if (!co.done) s_coroutines.Add(co);
            return co;
        }

        private static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_coroutines)
                if (ReferenceEquals(co.owner, owner)) co.done = true;
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.m_gameObject.activeInHierarchy) { co.done = true; continue; }
                if (co.Ready) co.Step();
            }
            s_coroutines.RemoveAll(co => co.done);
        }

        // ---- Destroy ----

        private static readonly List<Object> s_pendingDestroy = new List<Object>();
        private static readonly List<KeyValuePair<Object, double>> s_delayedDestroy = new List<KeyValuePair<Object, double>>();

        internal static void QueueDestroy(Object obj, float delay)
        {
            if (delay > 0f) s_delayedDestroy.Add(new KeyValuePair<Object, double>(obj, Time.s_time + delay));
            else if (!s_pendingDestroy.Contains(obj)) s_pendingDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            GameObject go = obj as GameObject;
            Component c = obj as Component;
            if (go != null) DestroyGameObject(go);
            else if (c is Transform) Debug.LogError("Can't destroy Transform component of '" + c.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
            else if (c != null) DestroyComponent(c);
            else obj.destroyed = true;
        }

        private static void DestroyGameObject(GameObject go)
        {
            if (go.destroying || go.destroyed) return;
            Transform[] tree = go.GetComponentsInChildren<Transform>(true);
            foreach (Transform t in tree) t.gameObject.destroying = true;
            MonoBehaviour[] list = go.GetComponentsInChildren<MonoBehaviour>(true);
            foreach (MonoBehaviour b in list) Disable(b);
            foreach (MonoBehaviour b in list)
                if (!b.destroyed) SendOnDestroy(b);
            foreach (Transform t in tree)
            {
                GameObject g = t.gameObject;
                g.destroyed = true;
                foreach (Component c in g.m_components) c.destroyed = true;
            }
            s_allComponents = null;
            Transform parent = go.m_transform.m_parent;
            if (parent != null)
            {
                parent.m_children.Remove(go.m_transform);
                go.m_transform.m_parent = null;
            }
        }

        private static void DestroyComponent(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                Disable(b);
                SendOnDestroy(b);
            }
            c.destroyed = true;
            c.m_gameObject.m_components.Remove(c);
            s_allComponents = null;
        }

        // Coroutines stop; OnDisable if OnEnable was the last of the two sent.
        private static void Disable(MonoBehaviour b)
        {
            StopCoroutines(b);
            if (!b.enableCalled) return;
            b.enableCalled = false;
            Send(b, Msg.OnDisable);
        }

        // OnDestroy, once, for a behaviour that was woken.
        private static void SendOnDestroy(MonoBehaviour b)
        {
            if (!b.awoken) return;
            b.awoken = false;
            Send(b, Msg.OnDestroy);
        }

        // ---- levels ----

        private static readonly List<KeyValuePair<string, Action>> s_scenes = new List<KeyValuePair<string, Action>>();
        private static int s_pendingLoad = -1;

        internal static int SceneIndex(string name)
        {
            for (int i = 0; i < s_scenes.Count; i++)
                if (s_scenes[i].Key == name) return i;
            return -1;
        }

        // Application.LoadLevel: the load happens at the end of the frame.
        internal static void RequestLoad(int index, string name = null)
        {
            if (index < 0 || index >= s_scenes.Count)
            {
                if (name != null) Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                else Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            s_pendingLoad = index;
        }

        // ---- resources ----

        private static readonly Dictionary<string, Func<Object>> s_resourceMakers = new Dictionary<string, Func<Object>>(StringComparer.OrdinalIgnoreCase);
        private static readonly List<string> s_resourceOrder = new List<string>();
        private static readonly Dictionary<string, Object> s_resourceCache = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        private static string NormalizePath(string path)
        {
            return (path ?? "").Replace('\\', '/').Trim('/');
        }

        // The registered object, made once; a GameObject made here is a prefab: it takes no part in the scene.
        internal static Object LoadResource(string path)
        {
            path = NormalizePath(path);
            Object o;
            if (s_resourceCache.TryGetValue(path, out o)) return o;
            Func<Object> make;
            if (!s_resourceMakers.TryGetValue(path, out make)) return null;
            s_prefabDepth++;
            try
            {
                o = make();
            }
            finally
            {
                s_prefabDepth--;
            }
            GameObject go = o as GameObject;
            if (go != null)
            {
                foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) t.gameObject.isPrefab = true;
                s_allComponents = null;
            }
            s_resourceCache[path] = o;
            return o;
        }

        internal static List<string> ResourcePaths(string folder)
        {
            folder = NormalizePath(folder);
            List<string> paths = new List<string>();
            foreach (string p in s_resourceOrder)
                if (folder.Length == 0 || p.StartsWith(folder + "/", StringComparison.OrdinalIgnoreCase)) paths.Add(p);
            return paths;
        }
    }
}
