// Stand-in for the Unity engine API (no engine here): TextAsset, Font, Material, ScriptableObject, and
// Resources, which loads files from the Resources folder beside the running assemblies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        readonly byte[] data;

        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { data = bytes; }

        public string text => new StreamReader(new MemoryStream(data), Encoding.UTF8, true).ReadToEnd();
        public byte[] bytes => data;
        public override string ToString() => text;
    }

    public partial class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }

    /// <summary>Holds the properties it is given; nothing is drawn.</summary>
    public partial class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        internal Material() { }
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            foreach (var kv in source.textures) textures[kv.Key] = kv.Value;
        }

        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Texture GetTexture(string name) => textures.TryGetValue(name, out Texture t) ? t : null;
        public void SetTexture(string name, Texture value) => textures[name] = value;
    }

    public partial class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type)
        {
            // Only the constructor runs; unlike Unity, the new instance gets no Awake or OnEnable
            // call.
            var o = (ScriptableObject)Activator.CreateInstance(type, true);
            o.name = "";
            return o;
        }
    }

    /// <summary>
    /// Finds <c>Resources/&lt;path&gt;.*</c> under AppContext.BaseDirectory (names compared ignoring case when no
    /// exact match). Text files give a TextAsset, .png/.jpg a Texture2D (or a Sprite over it for Load&lt;Sprite&gt;);
    /// nothing found, or nothing of the asked type, gives null. The same file gives the same object each time.
    /// </summary>
    public static partial class Resources
    {
        /// <summary>
        /// Files with any other extension, such as audio or prefab files, are skipped in Load,
        /// which then gives null where Unity would return the imported asset.
        /// </summary>
        static readonly string[] TextExtensions = { ".txt", ".xml", ".json", ".bytes", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg" };
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        internal static void ClearCache() => cache.Clear();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type systemTypeInstance)
        {
            foreach (string file in Find(path))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                bool image = Array.IndexOf(ImageExtensions, ext) >= 0;
                if (!image && Array.IndexOf(TextExtensions, ext) < 0) continue;
                bool sprite = image && systemTypeInstance == typeof(Sprite);
                string key = file + (sprite ? "|sprite" : "");
                if (!cache.TryGetValue(key, out Object asset))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    if (sprite)
                    {
                        var tex = (Texture2D)Load(path, typeof(Texture2D));
                        asset = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                    }
                    else if (image)
                    {
                        var tex = new Texture2D(2, 2);
                        tex.LoadImage(File.ReadAllBytes(file));
                        asset = tex;
                    }
                    else asset = new TextAsset(File.ReadAllBytes(file));
                    asset.name = name;
                    cache[key] = asset;
                }
                if (systemTypeInstance.IsInstanceOfType(asset)) return asset;
            }
            return null;
        }

        /// <summary>
        /// Frees nothing and leaves the cache as it is; Unity unloads assets that nothing
        /// references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();

        static IEnumerable<string> Find(string path)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
            string[] parts = path.Replace('\\', '/').Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) yield break;
            for (int i = 0; i < parts.Length - 1 && dir != null; i++)
                dir = Match(Directory.Exists(dir) ? Directory.GetDirectories(dir) : Array.Empty<string>(), parts[i]);
            if (dir == null || !Directory.Exists(dir)) yield break;
            string last = parts[parts.Length - 1];
            string[] files = Directory.GetFiles(dir);
            Array.Sort(files, StringComparer.Ordinal);
            bool exact = false;
            foreach (string f in files)
                if (Path.GetFileNameWithoutExtension(f) == last) { exact = true; yield return f; }
            if (exact) yield break;
            foreach (string f in files)
                if (string.Equals(Path.GetFileNameWithoutExtension(f), last, StringComparison.OrdinalIgnoreCase)) yield return f;
        }

        static string Match(string[] entries, string name) =>
            Array.Find(entries, e => Path.GetFileName(e) == name)
            ?? Array.Find(entries, e => string.Equals(Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase));
    }
}
