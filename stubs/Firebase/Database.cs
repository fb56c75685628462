// Stand-in for the Firebase Realtime Database Unity SDK (Firebase.Database). No server: one in-memory JSON tree
// shared by the whole process, stored the way Firebase stores it (arrays become objects keyed "0", "1", ...;
// nulls and empty objects are not kept). Every task completes at once. A test clears the tree with
// FirebaseDatabase.DefaultInstance.RootReference.RemoveValueAsync() and seeds it through the same API.
// As in the SDK, Task.ContinueWith runs its callback on a thread-pool thread (a test that wants it on its own
// thread wraps its calls in FirebaseDatabase.RunContinuationsInline); Firebase.Extensions' ContinueWithOnMainThread
// hands it to the engine's main thread, for its next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace Firebase.Database
{
    public sealed class FirebaseDatabase
    {
        static readonly FirebaseDatabase instance = new FirebaseDatabase();

        internal readonly object gate = new object();
        internal JsonObject root = new JsonObject();

        public static FirebaseDatabase DefaultInstance { get { return instance; } }

        public DatabaseReference RootReference { get { return new DatabaseReference(this, new string[0]); } }

        public DatabaseReference GetReference(string path) { return RootReference.Child(path); }

        internal JsonNode Find(string[] path)
        {
            JsonNode node = root;
            foreach (string key in path)
            {
                JsonObject obj = node as JsonObject;
                if (obj == null || !obj.TryGetPropertyValue(key, out node)) return null;
            }
            return node is JsonObject o && o.Count == 0 ? null : node;
        }

        // For tests: runs action so that ContinueWith callbacks on database tasks started inside it (and inside
        // those callbacks) run at once on the calling thread, in order, instead of on the thread pool.
        public static void RunContinuationsInline(Action action)
        {
            Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, new InlineScheduler()).GetAwaiter().GetResult();
        }

        sealed class InlineScheduler : TaskScheduler
        {
            protected override void QueueTask(Task task) { TryExecuteTask(task); }
            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) { return TryExecuteTask(task); }
            protected override IEnumerable<Task> GetScheduledTasks() { return new Task[0]; }
        }

        // Writes value (null removes) at path, creating parents and dropping parents left empty.
        internal void Write(string[] path, JsonNode value)
        {
            if (path.Length == 0)
            {
                root = value as JsonObject ?? new JsonObject();
                return;
            }
            var chain = new List<JsonObject> { root };
            JsonObject parent = root;
            for (int i = 0; i < path.Length - 1; i++)
            {
                JsonNode next;
                if (!parent.TryGetPropertyValue(path[i], out next) || !(next is JsonObject))
                {
                    if (value == null) return;
                    next = new JsonObject();
                    parent[path[i]] = next;
                }
                parent = (JsonObject)next;
                chain.Add(parent);
            }
            if (value != null)
            {
                parent[path[path.Length - 1]] = value;
                return;
            }
            parent.Remove(path[path.Length - 1]);
            for (int i = chain.Count - 1; i > 0 && chain[i].Count == 0; i--) chain[i - 1].Remove(path[i - 1]);
        }

        // Turns what the game passes (string, number, bool, dictionary, list, parsed JSON) into a stored node.
        internal static JsonNode ToNode(object value)
        {
            if (value == null) return null;
            if (value is JsonNode parsed) return FromJson(parsed);
            if (value is string s) return JsonValue.Create(s);
            if (value is bool b) return JsonValue.Create(b);
            if (value is char c) return JsonValue.Create(c.ToString());
            if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long)
                return JsonValue.Create(Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (value is ulong || value is float || value is double || value is decimal)
                return Number(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            if (value is IDictionary dict)
            {
                if (IsTimestamp(dict[".sv"]) && dict.Count == 1) return ServerTime();
                var obj = new JsonObject();
                foreach (DictionaryEntry e in dict) Add(obj, Convert.ToString(e.Key, CultureInfo.InvariantCulture), ToNode(e.Value));
                return obj.Count == 0 ? null : obj;
            }
            if (value is IEnumerable list)
            {
                var obj = new JsonObject();
                int i = 0;
                foreach (object item in list) Add(obj, (i++).ToString(CultureInfo.InvariantCulture), ToNode(item));
                return obj.Count == 0 ? null : obj;
            }
            throw new ArgumentException("Firebase cannot store a value of type " + value.GetType().Name);
        }

        static JsonNode FromJson(JsonNode node)
        {
            if (node == null) return null;
            if (node is JsonObject o)
            {
                if (o.Count == 1 && o.TryGetPropertyValue(".sv", out JsonNode sv) && sv is JsonValue v && IsTimestamp(v.ToString()))
                    return ServerTime();
                var obj = new JsonObject();
                foreach (var e in o) Add(obj, e.Key, FromJson(e.Value));
                return obj.Count == 0 ? null : obj;
            }
            if (node is JsonArray a)
            {
                var obj = new JsonObject();
                for (int i = 0; i < a.Count; i++) Add(obj, i.ToString(CultureInfo.InvariantCulture), FromJson(a[i]));
                return obj.Count == 0 ? null : obj;
            }
            switch (node.GetValueKind())
            {
                case System.Text.Json.JsonValueKind.String: return JsonValue.Create(node.GetValue<string>());
                case System.Text.Json.JsonValueKind.True: return JsonValue.Create(true);
                case System.Text.Json.JsonValueKind.False: return JsonValue.Create(false);
                default: return Number(double.Parse(node.ToJsonString(), CultureInfo.InvariantCulture));
            }
        }

        static void Add(JsonObject obj, string key, JsonNode child) { if (child != null) obj[key] = child; }

        static bool IsTimestamp(object marker) { return "timestamp".Equals(marker as string); }

        static JsonNode ServerTime() { return JsonValue.Create(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()); }

        // Whole numbers are kept as long, as Firebase gives them back.
        static JsonNode Number(double d)
        {
            if (d == Math.Floor(d) && Math.Abs(d) < 9e18) return JsonValue.Create((long)d);
            return JsonValue.Create(d);
        }

        // Firebase's key order: integer keys first, by value, then the rest by string.
        internal static int CompareKeys(string a, string b)
        {
            bool ai = IsIndex(a, out int av), bi = IsIndex(b, out int bv);
            if (ai && bi) return av.CompareTo(bv);
            if (ai != bi) return ai ? -1 : 1;
            return string.CompareOrdinal(a, b);
        }

        static bool IsIndex(string key, out int index)
        {
            index = -1;
            return key.Length > 0 && (key == "0" || key[0] != '0') && key.All(char.IsAsciiDigit)
                && int.TryParse(key, NumberStyles.None, CultureInfo.InvariantCulture, out index);
        }

        // An object whose keys are all indexes, more than half of 0..max filled, reads back as an array.
        internal static bool IsArray(JsonObject obj, out int length)
        {
            length = 0;
            foreach (var e in obj)
            {
                if (!IsIndex(e.Key, out int i)) return false;
                length = Math.Max(length, i + 1);
            }
            return obj.Count > 0 && obj.Count * 2 > length;
        }

        internal static object ToValue(JsonNode node)
        {
            if (node == null) return null;
            if (node is JsonObject obj)
            {
                if (IsArray(obj, out int length))
                {
                    var list = new List<object>(new object[length]);
                    foreach (var e in obj) list[int.Parse(e.Key, CultureInfo.InvariantCulture)] = ToValue(e.Value);
                    return list;
                }
                var dict = new Dictionary<string, object>();
                foreach (var e in obj.OrderBy(e => e.Key, Comparer<string>.Create(CompareKeys))) dict[e.Key] = ToValue(e.Value);
                return dict;
            }
            var value = (JsonValue)node;
            if (value.TryGetValue(out string s)) return s;
            if (value.TryGetValue(out bool b)) return b;
            if (value.TryGetValue(out long l)) return l;
            return value.GetValue<double>();
        }

        internal static JsonNode ToJson(JsonNode node)
        {
            if (node is JsonObject obj)
            {
                if (IsArray(obj, out int length))
                {
                    var array = new JsonArray();
                    for (int i = 0; i < length; i++)
                        array.Add(obj.TryGetPropertyValue(i.ToString(CultureInfo.InvariantCulture), out JsonNode item) ? ToJson(item) : null);
                    return array;
                }
                var copy = new JsonObject();
                foreach (var e in obj.OrderBy(e => e.Key, Comparer<string>.Create(CompareKeys))) copy[e.Key] = ToJson(e.Value);
                return copy;
            }
            return node == null ? null : node.DeepClone();
        }
    }

    public class Query
    {
        internal readonly FirebaseDatabase database;
        internal readonly string[] path;

        internal Query(FirebaseDatabase database, string[] path)
        {
            this.database = database;
            this.path = path;
        }

        public Task<DataSnapshot> GetValueAsync()
        {
            lock (database.gate)
            {
                JsonNode node = database.Find(path);
                return Task.FromResult(new DataSnapshot(path.Length == 0 ? null : path[path.Length - 1], node == null ? null : node.DeepClone()));
            }
        }
    }

    public class DatabaseReference : Query
    {
        const string PushChars = "-0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_abcdefghijklmnopqrstuvwxyz";
        static long lastPushTime;
        static readonly int[] lastPushRandom = new int[12];

        internal DatabaseReference(FirebaseDatabase database, string[] path) : base(database, path) { }

        public string Key { get { return path.Length == 0 ? null : path[path.Length - 1]; } }

        public DatabaseReference Child(string pathString)
        {
            string[] more = pathString.Split('/', StringSplitOptions.RemoveEmptyEntries);
            return new DatabaseReference(database, path.Concat(more).ToArray());
        }

        // A new child with a unique key: 8 characters of the time in ms, then 12 random ones, so keys sort by
        // creation time (two keys in the same ms bump the random part by one).
        public DatabaseReference Push()
        {
            var key = new char[20];
            lock (lastPushRandom)
            {
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                bool sameMs = now <= lastPushTime;
                if (sameMs) now = lastPushTime; else lastPushTime = now;
                for (int i = 7; i >= 0; i--, now /= 64) key[i] = PushChars[(int)(now % 64)];
                if (!sameMs)
                    for (int i = 0; i < 12; i++) lastPushRandom[i] = RandomNumberGenerator.GetInt32(64);
                else
                {
                    int i = 11;
                    for (; i >= 0 && lastPushRandom[i] == 63; i--) lastPushRandom[i] = 0;
                    if (i >= 0) lastPushRandom[i]++;
                }
                for (int i = 0; i < 12; i++) key[8 + i] = PushChars[lastPushRandom[i]];
            }
            return Child(new string(key));
        }

        public Task SetValueAsync(object value)
        {
            JsonNode node = FirebaseDatabase.ToNode(value);
            lock (database.gate) database.Write(path, node);
            return Task.CompletedTask;
        }

        public Task SetRawJsonValueAsync(string jsonValue)
        {
            return SetValueAsync(jsonValue == null ? null : JsonNode.Parse(jsonValue));
        }

        // The priority only orders priority queries, which nothing here runs; it is not stored.
        public Task SetRawJsonValueAsync(string jsonValue, object priority)
        {
            return SetRawJsonValueAsync(jsonValue);
        }

        // Each key may be a path below this reference ("a/b"); a null value removes that child.
        public Task UpdateChildrenAsync(IDictionary<string, object> update)
        {
            var nodes = update.Select(e => new KeyValuePair<string[], JsonNode>(Child(e.Key).path, FirebaseDatabase.ToNode(e.Value))).ToList();
            lock (database.gate)
                foreach (var e in nodes) database.Write(e.Key, e.Value);
            return Task.CompletedTask;
        }

        public Task RemoveValueAsync()
        {
            lock (database.gate) database.Write(path, null);
            return Task.CompletedTask;
        }
    }

    public class DataSnapshot
    {
        readonly JsonNode node;

        internal DataSnapshot(string key, JsonNode node)
        {
            Key = key;
            this.node = node;
        }

        public string Key { get; private set; }

        public bool Exists { get { return node != null; } }

        // Dictionary<string, object> for objects, List<object> for array-like objects, long/double/string/bool for leaves.
        public object Value { get { return FirebaseDatabase.ToValue(node); } }

        public IEnumerable<DataSnapshot> Children
        {
            get
            {
                JsonObject obj = node as JsonObject;
                if (obj == null) return new DataSnapshot[0];
                return obj.OrderBy(e => e.Key, Comparer<string>.Create(FirebaseDatabase.CompareKeys))
                    .Select(e => new DataSnapshot(e.Key, e.Value)).ToList();
            }
        }

        public bool HasChild(string path)
        {
            JsonNode current = node;
            foreach (string key in path.Split('/', StringSplitOptions.RemoveEmptyEntries))
            {
                JsonObject obj = current as JsonObject;
                if (obj == null || !obj.TryGetPropertyValue(key, out current)) return false;
            }
            return true;
        }

        public string GetRawJsonValue()
        {
            return node == null ? null : FirebaseDatabase.ToJson(node).ToJsonString();
        }
    }

    public static class ServerValue
    {
        // The marker Firebase uses; the database writes the current Unix time in ms in its place.
        public static readonly object Timestamp = new Dictionary<string, object> { { ".sv", "timestamp" } };
    }
}

namespace Firebase.Extensions
{
    public static class TaskExtension
    {
        // The continuation runs on the game's main thread, in the engine's next frame.
        public static Task ContinueWithOnMainThread(this Task task, Action<Task> continuation)
        {
            var done = new TaskCompletionSource<bool>();
            Action run = () => UnityEngine.Engine.Post(() =>
            {
                try { continuation(task); done.SetResult(true); }
                catch (Exception e) { done.SetException(e); throw; }
            });
            if (task.IsCompleted) run(); else task.ContinueWith(t => run());
            return done.Task;
        }

        public static Task ContinueWithOnMainThread<T>(this Task<T> task, Action<Task<T>> continuation)
        {
            return ((Task)task).ContinueWithOnMainThread(t => continuation(task));
        }
    }
}
