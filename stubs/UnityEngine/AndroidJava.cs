// Stand-in for the Unity engine API (no engine here): AndroidJavaObject / AndroidJavaClass, the phone's Java
// side. Every call is recorded in Engine.NativeCalls; the answer is Engine.NativeReplies["method(first argument)"]
// or else Engine.NativeReplies[method] when a test set one, else a new AndroidJavaObject of the same class for
// object results (so call chains go on) or default(T).
using System;

namespace UnityEngine
{
    public partial class AndroidJavaObject : IDisposable
    {
        readonly string className;

        // An object handed back by the phone: its creation is not a call of the game's.
        AndroidJavaObject(string className, bool returned) { this.className = className; }

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Record("<init>", args);
        }

        T Record<T>(string method, object[] args)
        {
            Record(method, args);
            if ((args != null && args.Length > 0 && Engine.NativeReplies.TryGetValue(method + "(" + args[0] + ")", out object reply))
                || Engine.NativeReplies.TryGetValue(method, out reply)) return reply == null ? default : (T)reply;
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className, false);
            return default;
        }

        void Record(string method, object[] args) =>
            Engine.NativeCalls.Add(new Engine.NativeCall { ClassName = className, Method = method, Args = args ?? Array.Empty<object>() });

        public void Call(string methodName, params object[] args) => Record(methodName, args);
        public ReturnType Call<ReturnType>(string methodName, params object[] args) => Record<ReturnType>(methodName, args);
        public void CallStatic(string methodName, params object[] args) => Record(methodName, args);
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) => Record<ReturnType>(methodName, args);
        public FieldType GetStatic<FieldType>(string fieldName) => Record<FieldType>(fieldName, Array.Empty<object>());
        public void SetStatic<FieldType>(string fieldName, FieldType val) => Record(fieldName, new object[] { val });

        public void Dispose() { }
    }

    public partial class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
