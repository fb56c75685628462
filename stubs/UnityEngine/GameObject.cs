// Stand-in for the Unity engine API (no engine here): GameObject (active state, components, tags, Find by name or
// path, SendMessage through reflection) and SendMessageOptions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Imitates GameObject as a tree of objects linked through parent and child lists, each holding
    /// a component list whose first entry is its Transform. SetActive and AddComponent hand changes
    /// to Engine.Activate, Engine.Deactivate and Engine.Wake, so Awake, OnEnable and OnDisable run
    /// as an object enters or leaves the active hierarchy. Component lookups, Find and tag searches
    /// walk that tree depth first, skipping destroyed objects. SendMessage finds its receivers by
    /// reflection through Engine.FindMethod.
    /// </summary>
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed partial class GameObject : Object
    {
        internal bool m_ActiveSelf = true;
        internal string m_Tag = "Untagged";
        internal GameObject m_Parent;
        internal readonly List<GameObject> m_Children = new List<GameObject>();
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal int m_Scene;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, (GameObject)null) { }
        public GameObject(string name, params Type[] components) : this(name, (GameObject)null)
        {
            foreach (Type t in components) AddComponent(t);
        }
        // Created under a parent (or as a root of the scene being built) without any messages.
        internal GameObject(string name, GameObject parent)
        {
            m_Name = name ?? "";
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (parent != null) { m_Parent = parent; parent.m_Children.Add(this); }
            else Engine.AddRoot(this);
        }

        public GameObject gameObject => this;
        public Transform transform => m_Transform;
        public int layer { get; set; }
        public string tag { get => m_Tag; set => m_Tag = value ?? "Untagged"; }
        public bool CompareTag(string tag) => m_Tag == tag;
        public Scene scene { get { GameObject r = this; while (r.m_Parent != null) r = r.m_Parent; return Engine.SceneOf(r.m_Scene); } }

        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy => m_ActiveSelf && !m_Destroyed && (m_Parent == null || m_Parent.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || m_Destroyed) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            if (!was && activeInHierarchy) Engine.Activate(this);
            else if (was && !activeInHierarchy) Engine.Deactivate(this);
        }

        // ---- components ----
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            Component c = AddComponentInternal(componentType);
            if (c is Behaviour b && activeInHierarchy) Engine.Wake(b);
            return c;
        }
        internal Component AddComponentInternal(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            if (c is Transform t)
            {
                if (type.IsInstanceOfType(m_Transform)) return m_Transform;
                // A RectTransform takes the place of the plain Transform.
                Transform old = m_Transform;
                t.m_LocalPosition = old.m_LocalPosition; t.m_LocalRotation = old.m_LocalRotation; t.m_LocalScale = old.m_LocalScale;
                m_Components[0] = t;
                m_Transform = t;
                old.m_Destroyed = true;
                return t;
            }
            m_Components.Add(c);
            if (c is Behaviour b) Engine.s_Behaviours.Add(b);
            // As Unity's [RequireComponent(typeof(RectTransform))] on UI graphics.
            if (c is UI.Graphic && !(m_Transform is RectTransform)) AddComponentInternal(typeof(RectTransform));
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => m_Components.FirstOrDefault(c => !c.m_Destroyed && type.IsInstanceOfType(c));
        public Component GetComponent(string type) => m_Components.FirstOrDefault(c => !c.m_Destroyed && c.GetType().Name == type);
        public T[] GetComponents<T>() => GetComponents(typeof(T)).Cast<T>().ToArray();
        public Component[] GetComponents(Type type) => m_Components.Where(c => !c.m_Destroyed && type.IsInstanceOfType(c)).ToArray();

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        public Component GetComponentInChildren(Type type, bool includeInactive) => Descendants(includeInactive).Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) => Descendants(includeInactive).SelectMany(g => g.GetComponents(type)).ToArray();

        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
        public Component GetComponentInParent(Type type) => Ancestors(false).Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
        public T[] GetComponentsInParent<T>(bool includeInactive = false) => Ancestors(includeInactive).SelectMany(g => g.GetComponents(typeof(T))).Cast<T>().ToArray();

        // This object and its descendants, depth first; inactive ones (and what lies under them) only when asked.
        internal List<GameObject> Descendants(bool includeInactive)
        {
            var list = new List<GameObject>();
            if (includeInactive || activeInHierarchy) Collect(this, includeInactive, list);
            return list;
        }
        internal static void Collect(GameObject g, bool includeInactive, List<GameObject> list)
        {
            if (g.m_Destroyed || (!includeInactive && !g.m_ActiveSelf)) return;
            list.Add(g);
            foreach (GameObject child in g.m_Children) Collect(child, includeInactive, list);
        }
        IEnumerable<GameObject> Ancestors(bool includeInactive)
        {
            for (GameObject g = this; g != null; g = g.m_Parent)
                if (includeInactive || g.activeInHierarchy) yield return g;
        }

        // ---- finding ----
        /// <summary>The first active object with this name, or with this "a/b" path ("/a/b": a is a root).</summary>
        public static GameObject Find(string name)
        {
            Engine.OnMainThread("Find");
            if (name == null) return null;
            string[] parts = name.Split('/');
            bool rooted = name.StartsWith("/");
            if (rooted) parts = parts.Skip(1).ToArray();
            foreach (GameObject go in Engine.AllGameObjects(false))
            {
                GameObject g = go; int i = parts.Length - 1;
                while (i >= 0 && g != null && g.m_Name == parts[i]) { g = g.m_Parent; i--; }
                if (i < 0 && (!rooted || g == null)) return go;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        /// <summary>
        /// A tag that is not defined gives null here, and an empty array from
        /// FindGameObjectsWithTag, unlike Unity, which throws a UnityException.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.AllGameObjects(false).FirstOrDefault(g => g.m_Tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.AllGameObjects(false).Where(g => g.m_Tag == tag).ToArray();

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        /// <summary>Calls the method with this name (public or private, with no parameter or one) on every
        /// behaviour of this object. As in Unity, nothing is sent to an inactive object.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                if (!(c is Behaviour) || c.m_Destroyed) continue;
                MethodInfo m = Engine.FindMethod(c.GetType(), methodName, value == null ? 0 : 1)
                               ?? Engine.FindMethod(c.GetType(), methodName, value == null ? 1 : 0);
                if (m == null) continue;
                received = true;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) { Engine.CallSafely(m, c, null); continue; }
                if (value == null && ps[0].ParameterType.IsValueType)
                {
                    Debug.LogError("Failed to call function " + methodName + " of class " + c.GetType().Name + "\nCalling function " + methodName + " with no parameters but the function requires 1.");
                    continue;
                }
                object arg = value;
                if (arg != null && !ps[0].ParameterType.IsInstanceOfType(arg))
                {
                    try { arg = Convert.ChangeType(arg, ps[0].ParameterType); }
                    catch (Exception) { Debug.LogError("Failed to call function " + methodName + " of class " + c.GetType().Name + " with an argument of type " + value.GetType().Name); continue; }
                }
                Engine.CallSafely(m, c, new[] { arg });
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }
}
