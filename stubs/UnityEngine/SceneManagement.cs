// Stand-in for the Unity engine API (no engine here): UnityEngine.SceneManagement (SceneManager, Scene,
// LoadSceneMode) and the host's part of scenes: Engine.RegisterScene gives each build index a name and a builder
// that creates the scene's objects; loads happen at the end of the frame, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public partial struct Scene : IEquatable<Scene>
    {
        internal int m_Handle;
        internal int m_BuildIndex;
        internal string m_Name;

        internal Scene(int handle, int buildIndex, string name) { m_Handle = handle; m_BuildIndex = buildIndex; m_Name = name; }

        public int handle => m_Handle;
        public int buildIndex => m_BuildIndex;
        public string name => m_Name ?? "";
        /// <summary>
        /// path always places the scene in Assets/Scenes under its registered name, unlike Unity,
        /// which gives the scene asset's path as listed in the build settings.
        /// </summary>
        public string path => m_Name == null ? "" : "Assets/Scenes/" + m_Name + ".unity";
        public bool isLoaded => Engine.IsLoaded(m_Handle);
        public bool IsValid() => m_Handle != 0;
        public int rootCount => GetRootGameObjects().Length;
        public GameObject[] GetRootGameObjects() { int h = m_Handle; return Engine.s_Roots.Where(g => g.m_Scene == h && !g.m_Destroyed).ToArray(); }

        public static bool operator ==(Scene a, Scene b) => a.m_Handle == b.m_Handle;
        public static bool operator !=(Scene a, Scene b) => a.m_Handle != b.m_Handle;
        public bool Equals(Scene other) => m_Handle == other.m_Handle;
        public override bool Equals(object other) => other is Scene s && Equals(s);
        public override int GetHashCode() => m_Handle;
    }

    public static partial class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;

        public static int sceneCount => Engine.s_Loaded.Count;
        public static int sceneCountInBuildSettings => Engine.s_Builds.Count == 0 ? 0 : Engine.s_Builds.Keys.Max() + 1;
        public static Scene GetActiveScene() => Engine.s_ActiveScene;
        public static Scene GetSceneAt(int index) => Engine.s_Loaded[index];

        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Engine.RequestSceneLoad(sceneBuildIndex, mode, null);
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            int index = Engine.BuildIndexOf(sceneName);
            if (index >= 0) Engine.RequestSceneLoad(index, mode, null);
        }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            var op = new AsyncOperation(false);
            Engine.RequestSceneLoad(sceneBuildIndex, mode, op);
            return op;
        }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            int index = Engine.BuildIndexOf(sceneName);
            return index >= 0 ? LoadSceneAsync(index, mode) : null;
        }

        internal static void Raise(Scene scene, LoadSceneMode? mode)
        {
            Delegate handlers = mode.HasValue ? (Delegate)sceneLoaded : sceneUnloaded;
            if (handlers == null) return;
            foreach (Delegate d in handlers.GetInvocationList())
            {
                try { if (mode.HasValue) ((UnityAction<Scene, LoadSceneMode>)d)(scene, mode.Value); else ((UnityAction<Scene>)d)(scene); }
                catch (Exception e) { Engine.Report(e); }
            }
        }
        internal static void ClearEvents() { sceneLoaded = null; sceneUnloaded = null; }
    }
}

namespace UnityEngine
{
    public static partial class Engine
    {
        internal const int DontDestroyOnLoadScene = -1;
        internal static readonly Dictionary<int, KeyValuePair<string, Action>> s_Builds = new Dictionary<int, KeyValuePair<string, Action>>();
        internal static readonly List<Scene> s_Loaded = new List<Scene>();
        internal static Scene s_ActiveScene = new Scene(0, -1, "");
        static int s_NextSceneHandle, s_BuildingScene;
        static readonly List<(int index, LoadSceneMode mode, AsyncOperation op)> s_SceneLoads = new List<(int, LoadSceneMode, AsyncOperation)>();

        /// <summary>Gives a build index its scene name and the builder that creates the scene's objects.</summary>
        public static void RegisterScene(int buildIndex, string name, Action build)
        {
            s_Builds[buildIndex] = new KeyValuePair<string, Action>(name, build);
        }

        /// <summary>Loads a scene at once (as the player does with build index 0 at start-up): the objects not kept
        /// by DontDestroyOnLoad go, the scene becomes active, its builder runs and sceneLoaded is raised.</summary>
        public static void StartScene(int buildIndex) => LoadSceneNow(buildIndex, LoadSceneMode.Single);

        internal static bool IsLoaded(int handle) => handle == DontDestroyOnLoadScene || s_Loaded.Any(s => s.m_Handle == handle);
        internal static Scene SceneOf(int handle) =>
            handle == DontDestroyOnLoadScene ? new Scene(handle, -1, "DontDestroyOnLoad")
            : s_Loaded.Concat(new[] { s_ActiveScene }).FirstOrDefault(s => s.m_Handle == handle);

        internal static int BuildIndexOf(string name)
        {
            foreach (var b in s_Builds) if (b.Value.Key == name) return b.Key;
            Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
            return -1;
        }

        internal static void RequestSceneLoad(int index, LoadSceneMode mode, AsyncOperation op) => s_SceneLoads.Add((index, mode, op));

        static void RunSceneLoads()
        {
            while (s_SceneLoads.Count > 0)
            {
                var load = s_SceneLoads[0];
                if (load.op != null)
                {
                    load.op.m_Progress = 0.9f;
                    if (!load.op.allowSceneActivation) return;
                }
                s_SceneLoads.RemoveAt(0);
                LoadSceneNow(load.index, load.mode);
                load.op?.Complete();
            }
        }

        static void LoadSceneNow(int index, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject root in s_Roots.ToArray())
                    if (root.m_Scene != DontDestroyOnLoadScene) DestroyNow(root);
                Scene[] gone = s_Loaded.ToArray();
                s_Loaded.Clear();
                foreach (Scene s in gone) SceneManager.Raise(s, null);
            }
            // A build index with no registered builder still loads here, as an empty scene with an
            // empty name that keeps that index, unlike Unity, which logs an error and loads
            // nothing.
            s_Builds.TryGetValue(index, out var build);
            var scene = new Scene(++s_NextSceneHandle, index, build.Key ?? "");
            s_Loaded.Add(scene);
            if (mode == LoadSceneMode.Single || !s_ActiveScene.IsValid()) { s_ActiveScene = scene; Time.s_LevelLoad = Time.s_Time; }
            int before = s_BuildingScene;
            s_BuildingScene = scene.m_Handle;
            try { build.Value?.Invoke(); }
            finally { s_BuildingScene = before; }
            SceneManager.Raise(scene, mode);
        }

        static void ResetScenes()
        {
            s_Loaded.Clear();
            s_SceneLoads.Clear();
            s_ActiveScene = new Scene(0, -1, "");
            s_BuildingScene = 0;
            SceneManager.ClearEvents();
        }
    }
}
