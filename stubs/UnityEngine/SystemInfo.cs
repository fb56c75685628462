// Stand-in for the Unity engine API (no engine here): SystemInfo, what the device says of itself.
namespace UnityEngine
{
    public static partial class SystemInfo
    {
        /// <summary>The phone's model; here the stand-in phone's name.</summary>
        public static string deviceModel => "Stand-in phone";
    }
}
