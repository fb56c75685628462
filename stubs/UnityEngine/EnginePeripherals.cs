// Stand-in for the Unity engine API (no engine here): the host entry's part for prefs, sound, lighting, loaded
// resources and the phone's answers.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Engine
    {
        /// <summary>
        /// What the phone answers, by method or field name, to AndroidJavaObject Call/CallStatic/GetStatic; a null
        /// answer is returned as null (e.g. "getLaunchIntentForPackage" → null: the app is not installed).
        /// </summary>
        public static readonly Dictionary<string, object> NativeReplies = new Dictionary<string, object>();

        static partial void ResetPeripherals()
        {
            PlayerPrefs.ResetForTests();
            AudioListener.volume = 1f;
            RenderSettings.ambientLight = RenderSettings.DefaultAmbientLight;
            Resources.ClearCache();
            NativeReplies.Clear();
        }
    }
}
