// Stand-in for the Unity engine API (no engine here): the host entry. Engine plays the part of the engine's player
// loop: Frame() runs one frame (Start, Update, coroutines, Invoke, LateUpdate, end of frame, destroys, scene
// loads) and it drives the life cycle messages (Awake, OnEnable, OnDisable, OnDestroy) found by reflection.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static partial class Engine
    {
        public class NativeCall
        {
            public string ClassName, Method;
            public object[] Args;
            public override string ToString() => ClassName + "." + Method + "(" + string.Join(", ", Args ?? new object[0]) + ")";
        }

        /// <summary>Every call the game made to the phone's Java side (AndroidJavaClass/AndroidJavaObject).</summary>
        public static readonly List<NativeCall> NativeCalls = new List<NativeCall>();
        /// <summary>Every address passed to Application.OpenURL.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();
        /// <summary>Exceptions thrown by the game's code inside messages, coroutines, Invoke and SendMessage.
        /// As in Unity they are logged and the frame goes on; a test may check this list.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        /// <summary>Folder used as Application.persistentDataPath when set.</summary>
        public static string PersistentDataPath { get; set; }
        /// <summary>Set by Application.Quit().</summary>
        public static bool QuitCalled;

        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        internal static readonly List<Behaviour> s_Behaviours = new List<Behaviour>();
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static readonly List<InvokeTimer> s_Invokes = new List<InvokeTimer>();
        static readonly List<KeyValuePair<Object, double>> s_Destroys = new List<KeyValuePair<Object, double>>();
        const double Epsilon = 1e-5;

        static partial void ResetPeripherals();

        /// <summary>Runs one frame of deltaTime seconds (scaled by Time.timeScale for the game's time).</summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            s_MainThread = Thread.CurrentThread;
            Time.Advance(deltaTime);
            AdvanceInput();
            // What changed an animator since the last frame (a phone's reply, the end of the frame) is seen first.
            StepAnimators();
            Behaviour[] all = s_Behaviours.ToArray();
            foreach (Behaviour b in all)
                if (!b.m_Started && b.m_Awoken && b.isActiveAndEnabled) { b.m_Started = true; RunStart(b); }
            while (s_MainThreadWork.TryDequeue(out Action work))
                try { work(); } catch (Exception e) { Report(e); }
            // As in Unity, a behaviour enabled during a pass gets its first call of it in the next frame.
            foreach (Behaviour b in Enabled(all)) if (b.isActiveAndEnabled) Message(b, "Update");
            StepCoroutines(false);
            RunInvokes();
            StepAnimators();
            EmitParticles();
            foreach (Behaviour b in Enabled(all)) if (b.isActiveAndEnabled) Message(b, "LateUpdate");
            StepCoroutines(true);
            RunDestroys();
            RunSceneLoads();
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
        }

        // ---- the main thread ----
        static Thread s_MainThread;
        static readonly ConcurrentQueue<Action> s_MainThreadWork = new ConcurrentQueue<Action>();

        /// <summary>As in Unity, the engine's API answers only on the thread that runs the frames.</summary>
        internal static void OnMainThread(string api)
        {
            if (s_MainThread != null && Thread.CurrentThread != s_MainThread)
                throw new UnityException(api + " can only be called from the main thread.");
        }

        /// <summary>Work handed to the main thread from any thread (as to Unity's synchronization context); it runs
        /// in the next frame, after Start and before Update.</summary>
        internal static void Post(Action work) => s_MainThreadWork.Enqueue(work);

        static Behaviour[] Enabled(Behaviour[] all) => Array.FindAll(all, b => b.m_Started && b.isActiveAndEnabled);

        static void StepAnimators()
        {
            foreach (Behaviour b in s_Behaviours.ToArray()) if (b is Animator a && a.isActiveAndEnabled) a.Step();
        }

        /// <summary>Runs frames of deltaTime until the given seconds (unscaled) have passed.</summary>
        public static void Run(float seconds, float deltaTime = 1f / 60f)
        {
            int n = Math.Max(1, (int)Math.Ceiling(seconds / deltaTime - 1e-4));
            for (int i = 0; i < n; i++) Frame(deltaTime);
        }

        /// <summary>Forgets every object, coroutine, timer, scene state (not the registered builders), time, input,
        /// recorded calls and prefs, for the next test.</summary>
        public static void Reset()
        {
            foreach (GameObject g in AllGameObjects(true))
            {
                g.m_Destroyed = true;
                foreach (Component c in g.m_Components) c.m_Destroyed = true;
            }
            s_MainThread = Thread.CurrentThread;
            s_MainThreadWork.Clear();
            s_Roots.Clear(); s_Behaviours.Clear(); s_Particles.Clear(); s_Coroutines.Clear(); s_Invokes.Clear(); s_Destroys.Clear();
            ResetScenes();
            Time.ResetTime();
            ResetInput();
            NativeCalls.Clear(); OpenedUrls.Clear(); Exceptions.Clear(); QuitCalled = false;
            Application.ResetState();
            Screen.SetResolution(1080, 1920, true);
            Random.InitState(1);
            ResetPeripherals();
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>The method of this name with this many parameters, public or private, declared on the class or
        /// on a base class below the engine's own behaviour classes.</summary>
        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            if (s_Methods.TryGetValue((type, name, parameters), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition);
            return s_Methods[(type, name, parameters)] = found;
        }

        internal static object CallSafely(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException ?? e); return null; }
            catch (ArgumentException e) { Report(e); return null; }
        }
        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        internal static void Message(Behaviour b, string name)
        {
            MethodInfo m = FindMethod(b.GetType(), name, 0);
            if (m != null) CallSafely(m, b, null);
        }

        static void RunStart(Behaviour b)
        {
            MethodInfo m = FindMethod(b.GetType(), "Start", 0);
            if (m == null) return;
            if (CallSafely(m, b, null) is IEnumerator routine && b is MonoBehaviour mb) StartCoroutine(mb, routine, null);
        }

        // ---- life cycle ----
        /// <summary>Awake (once) and OnEnable for a behaviour on an active object.</summary>
        internal static void Wake(Behaviour b)
        {
            if (b.m_Destroyed || !b.m_GameObject.activeInHierarchy) return;
            if (!b.m_Awoken) { b.m_Awoken = true; Message(b, "Awake"); }
            if (b.m_Enabled && !b.m_EnabledCalled && !b.m_Destroyed && b.m_GameObject.activeInHierarchy)
            {
                b.m_EnabledCalled = true;
                Message(b, "OnEnable");
            }
        }

        /// <summary>The object has become active in the hierarchy: wake it and its active children.</summary>
        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!go.activeInHierarchy) return;
                if (c is Behaviour b) Wake(b);
            }
            foreach (GameObject child in go.m_Children.ToArray())
                if (child.m_ActiveSelf && go.activeInHierarchy) Activate(child);
        }

        /// <summary>The object has stopped being active in the hierarchy (or is being destroyed): OnDisable for
        /// its enabled behaviours and those of its children; their coroutines stop.</summary>
        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is Behaviour b)) continue;
                StopCoroutines(co => co.m_Owner == b);
                if (b.m_EnabledCalled) { b.m_EnabledCalled = false; Message(b, "OnDisable"); }
            }
            foreach (GameObject child in go.m_Children.ToArray()) if (child.m_ActiveSelf) Deactivate(child);
        }

        internal static void ScheduleDestroy(Object obj, float t) => s_Destroys.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + t));

        static void RunDestroys()
        {
            foreach (var d in s_Destroys.Where(d => d.Value <= Time.s_Time + Epsilon).ToList())
            {
                s_Destroys.Remove(d);
                DestroyNow(d.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Deactivate(go);
                SendOnDestroy(go);
                if (go.m_Parent != null) go.m_Parent.m_Children.Remove(go); else s_Roots.Remove(go);
                MarkDestroyed(go);
            }
            else if (obj is Component c)
            {
                if (c is Transform) { Debug.LogError("Can't destroy Transform component of '" + c.name + "'."); return; }
                if (c is Behaviour b)
                {
                    StopCoroutines(co => co.m_Owner == b);
                    if (b.m_EnabledCalled) { b.m_EnabledCalled = false; Message(b, "OnDisable"); }
                    if (b.m_Awoken) Message(b, "OnDestroy");
                }
                c.m_Destroyed = true;
                c.m_GameObject?.m_Components.Remove(c);
                s_Invokes.RemoveAll(i => ReferenceEquals(i.Owner, c));
            }
            else obj.m_Destroyed = true;
        }

        static void SendOnDestroy(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray()) if (c is Behaviour b && b.m_Awoken && !b.m_Destroyed) Message(b, "OnDestroy");
            foreach (GameObject child in go.m_Children.ToArray()) SendOnDestroy(child);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.m_Destroyed = true;
            foreach (Component c in go.m_Components)
            {
                c.m_Destroyed = true;
                if (c is MonoBehaviour mb) { StopCoroutines(co => co.m_Owner == mb); s_Invokes.RemoveAll(i => ReferenceEquals(i.Owner, mb)); }
            }
            foreach (GameObject child in go.m_Children) MarkDestroyed(child);
        }

        internal static void AddRoot(GameObject go)
        {
            s_Roots.Add(go);
            go.m_Scene = s_BuildingScene != 0 ? s_BuildingScene : s_ActiveScene.m_Handle;
        }

        /// <summary>Every live object, depth first from the roots in creation order.</summary>
        internal static List<GameObject> AllGameObjects(bool includeInactive)
        {
            var list = new List<GameObject>();
            foreach (GameObject root in s_Roots) GameObject.Collect(root, includeInactive, list);
            return list;
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            OnMainThread("StartCoroutine");
            if (owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy || owner.m_Destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            s_Coroutines.Add(c);
            Step(c);
            return c;
        }

        /// <summary>Runs the routine to its next yield and notes what it waits for.</summary>
        static void Step(Coroutine c)
        {
            while (!c.m_Done)
            {
                c.m_LastFrame = Time.frameCount;
                bool more;
                try { more = c.m_Routine.MoveNext(); }
                catch (Exception e) { Report(e); more = false; }
                if (c.m_Done) return;
                if (!more) { Finish(c); return; }
                object y = c.m_Wait = c.m_Routine.Current;
                switch (y)
                {
                    case WaitForSeconds w: c.m_ResumeAt = Time.s_Time + w.m_Seconds; return;
                    case Coroutine other:
                        if (other.m_Done) continue;
                        other.m_Waiters.Add(c);
                        return;
                    case IEnumerator nested:
                        var child = new Coroutine { m_Owner = c.m_Owner, m_Routine = nested, m_Parent = c };
                        c.m_Wait = child;
                        s_Coroutines.Add(child);
                        Step(child);
                        if (child.m_Done) continue;
                        child.m_Waiters.Add(c);
                        return;
                    default: return;
                }
            }
        }

        static void Finish(Coroutine c)
        {
            c.m_Done = true;
            foreach (Coroutine w in c.m_Waiters.ToArray()) if (!w.m_Done && w.m_Wait == c) Step(w);
        }

        internal static void StopCoroutines(Predicate<Coroutine> which)
        {
            foreach (Coroutine c in s_Coroutines.ToArray()) if (!c.m_Done && which(c)) Kill(c);
        }
        static void Kill(Coroutine c)
        {
            c.m_Done = true;
            if (c.m_Wait is Coroutine child && child.m_Parent == c) Kill(child);
        }

        static void StepCoroutines(bool endOfFrame)
        {
            int frame = Time.frameCount;
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done) continue;
                object y = c.m_Wait;
                if ((y is WaitForEndOfFrame) != endOfFrame || (!endOfFrame && c.m_LastFrame == frame)) continue;
                bool ready = y switch
                {
                    WaitForSeconds _ => Time.s_Time + Epsilon >= c.m_ResumeAt,
                    AsyncOperation op => op.isDone,
                    Coroutine other => other.m_Done,
                    _ => true,
                };
                if (ready) Step(c);
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // ---- Invoke ----
        internal sealed class InvokeTimer
        {
            public MonoBehaviour Owner;
            public string Name;
            public MethodInfo Method;
            public double Due;
            public float Rate;
        }

        internal static void AddInvoke(MonoBehaviour owner, string name, float time, float rate)
        {
            MethodInfo m = FindMethod(owner.GetType(), name, 0);
            if (m == null) { Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called."); return; }
            s_Invokes.Add(new InvokeTimer { Owner = owner, Name = name, Method = m, Due = Time.s_Time + time, Rate = rate });
        }

        static void RunInvokes()
        {
            foreach (InvokeTimer t in s_Invokes.Where(i => i.Due <= Time.s_Time + Epsilon).OrderBy(i => i.Due).ToList())
            {
                while (s_Invokes.Contains(t))
                {
                    if (t.Owner.m_Destroyed) { s_Invokes.Remove(t); break; }
                    if (t.Rate <= 0f) s_Invokes.Remove(t); else t.Due += t.Rate;
                    CallSafely(t.Method, t.Owner, null);
                    if (t.Due > Time.s_Time + Epsilon) break;
                }
            }
        }

        /// <summary>Sends OnApplicationPause(paused) to the behaviours of active objects, as the phone does when
        /// the game goes to the background and comes back.</summary>
        public static void Pause(bool paused)
        {
            foreach (GameObject go in AllGameObjects(false))
                foreach (Component c in go.m_Components.ToArray())
                {
                    MethodInfo m = c is Behaviour ? FindMethod(c.GetType(), "OnApplicationPause", 1) : null;
                    if (m != null && !c.m_Destroyed) CallSafely(m, c, new object[] { paused });
                }
        }
    }
}
