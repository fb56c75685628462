// Stand-in for the Unity engine API (no engine here): Time (advanced by Engine.Frame), Input and KeyCode (fed by
// Engine.Press/Release/Tap/Key; an edge such as GetMouseButtonDown lasts one frame).
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Time
    {
        internal static double s_Time, s_Unscaled, s_Realtime, s_LevelLoad;
        static float s_DeltaTime, s_UnscaledDeltaTime, s_TimeScale = 1f;
        static int s_FrameCount;

        public static float time => (float)s_Time;
        public static double timeAsDouble => s_Time;
        public static float deltaTime => s_DeltaTime;
        public static float unscaledTime => (float)s_Unscaled;
        public static float unscaledDeltaTime => s_UnscaledDeltaTime;
        public static float realtimeSinceStartup => (float)s_Realtime;
        public static float timeSinceLevelLoad => (float)(s_Time - s_LevelLoad);
        public static float smoothDeltaTime => s_DeltaTime;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static int frameCount => s_FrameCount;
        public static float timeScale
        {
            get => s_TimeScale;
            set { if (value < 0f) Debug.LogError("Time.timeScale is out of range. Needs to be between 0 and 100."); else s_TimeScale = value; }
        }

        internal static void Advance(float dt)
        {
            s_FrameCount++;
            s_UnscaledDeltaTime = dt;
            s_DeltaTime = dt * s_TimeScale;
            s_Time += s_DeltaTime;
            s_Unscaled += dt;
            s_Realtime += dt;
        }

        internal static void ResetTime()
        {
            s_Time = s_Unscaled = s_Realtime = s_LevelLoad = 0;
            s_DeltaTime = s_UnscaledDeltaTime = 0f;
            s_TimeScale = 1f;
            s_FrameCount = 0;
        }
    }

    public partial class Input
    {
        internal static Vector3 s_MousePosition;
        internal static bool s_MouseHeld, s_MouseDown, s_MouseUp;
        internal static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>(), s_KeysUp = new HashSet<KeyCode>();

        public static Vector3 mousePosition => s_MousePosition;
        public static bool GetMouseButton(int button) => button == 0 && s_MouseHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && s_MouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && s_MouseUp;
        public static bool GetKey(KeyCode key) => false;
        public static bool GetKeyDown(KeyCode key) => s_KeysDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => s_KeysUp.Contains(key);
        public static bool anyKey => s_MouseHeld;
        public static bool anyKeyDown => s_MouseDown || s_KeysDown.Count > 0;
        public static bool touchSupported => false;
        public static int touchCount => 0;
        public static bool multiTouchEnabled { get; set; } = true;
    }

    public static partial class Engine
    {
        // Queued pointer events, one applied per frame: (pressed?, position, moves only?)
        static readonly Queue<(bool press, Vector3? position, bool move)> s_Pointer = new Queue<(bool, Vector3?, bool)>();
        static readonly HashSet<KeyCode> s_PendingKeys = new HashSet<KeyCode>();

        /// <summary>Touches the screen at a point (pixels, origin bottom left): in the next frame mousePosition
        /// is the point and GetMouseButtonDown(0) is true (GetMouseButton(0) stays true until Release).</summary>
        public static void Press(Vector3 screenPoint) => s_Pointer.Enqueue((true, screenPoint, false));
        /// <summary>Lifts the finger: GetMouseButtonUp(0) is true in the frame after the queued press.</summary>
        public static void Release() => s_Pointer.Enqueue((false, null, false));
        /// <summary>Press for one frame, release in the next: run two frames to see both edges.</summary>
        public static void Tap(Vector3 screenPoint) { Press(screenPoint); s_Pointer.Enqueue((false, screenPoint, false)); }
        /// <summary>Moves the held finger (a drag) in the next frame, with no edge.</summary>
        public static void Drag(Vector3 screenPoint) => s_Pointer.Enqueue((true, screenPoint, true));
        /// <summary>A key pressed and released: GetKeyDown and GetKeyUp are true during the next frame.</summary>
        public static void Key(KeyCode key) => s_PendingKeys.Add(key);

        static void AdvanceInput()
        {
            Input.s_MouseDown = Input.s_MouseUp = false;
            Input.s_KeysDown.Clear(); Input.s_KeysUp.Clear();
            if (s_Pointer.Count > 0)
            {
                var e = s_Pointer.Dequeue();
                if (e.position.HasValue) Input.s_MousePosition = e.position.Value;
                if (!e.move)
                {
                    if (e.press) Input.s_MouseDown = true; else Input.s_MouseUp = Input.s_MouseHeld;
                    Input.s_MouseHeld = e.press;
                }
            }
            Input.s_KeysDown.UnionWith(s_PendingKeys);
            Input.s_KeysUp.UnionWith(s_PendingKeys);
            s_PendingKeys.Clear();
        }

        static void ResetInput()
        {
            s_Pointer.Clear(); s_PendingKeys.Clear();
            Input.s_MousePosition = Vector3.zero;
            Input.s_MouseHeld = Input.s_MouseDown = Input.s_MouseUp = false;
            Input.s_KeysDown.Clear(); Input.s_KeysUp.Clear();
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325,
    }
}
