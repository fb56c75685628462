// Stand-in for the Unity engine API (no engine here): Animator (parameters and current state), AnimatorStateInfo,
// Animation / AnimationState, StateMachineBehaviour. They hold state only; whoever plays the host calls a
// StateMachineBehaviour's callbacks, e.g. b.OnStateEnter(animator, animator.GetCurrentAnimatorStateInfo(0), 0).
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Animator : Behaviour
    {
        sealed class State
        {
            public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
            public string current = "";
        }

        // A copy made by Instantiate starts from the default state with no parameters set, as in Unity.
        Owned<State> state;
        State S => Owned<State>.Get(ref state, this, () => new State(), _ => new State());

        public float speed { get; set; } = 1f;

        T Get<T>(string name) => S.parameters.TryGetValue(name, out object v) && v is T t ? t : default;

        public void SetBool(string name, bool value) => S.parameters[name] = value;
        public bool GetBool(string name) => Get<bool>(name);
        public void SetFloat(string name, float value) => S.parameters[name] = value;
        public float GetFloat(string name) => Get<float>(name);
        public void SetInteger(string name, int value) => S.parameters[name] = value;
        public int GetInteger(string name) => Get<int>(name);
        public void SetTrigger(string name) => S.parameters[name] = true;
        public void ResetTrigger(string name) => S.parameters[name] = false;

        public void Play(string stateName) => Play(stateName, -1, float.NegativeInfinity);
        public void Play(string stateName, int layer) => Play(stateName, layer, float.NegativeInfinity);
        public void Play(string stateName, int layer, float normalizedTime) => S.current = stateName ?? "";

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(S.current, 1f);
    }

    public partial struct AnimatorStateInfo
    {
        readonly string name;
        readonly float len;

        internal AnimatorStateInfo(string name, float length) { this.name = name; len = length; }

        public float length => len;
        public float speed => 1f;

        /// <summary>The state's name, or its path "Layer.State" ("Base Layer.X" for state X).</summary>
        public bool IsName(string name) => name != null && (name == this.name || name == "Base Layer." + this.name);
    }

    public abstract partial class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public sealed partial class AnimationState
    {
        public string name { get; internal set; }
        public float speed { get; set; } = 1f;
        public float normalizedTime { get; set; }
        public float length => 1f;
        public bool enabled { get; set; }
    }

    /// <summary>Clip states are made on first use by name; Play(name) enables that one and stops the others.</summary>
    public sealed partial class Animation : Behaviour
    {
        Owned<Dictionary<string, AnimationState>> states;
        Dictionary<string, AnimationState> States =>
            Owned<Dictionary<string, AnimationState>>.Get(ref states, this, () => new Dictionary<string, AnimationState>(), _ => new Dictionary<string, AnimationState>());

        public AnimationState this[string name]
        {
            get
            {
                if (!States.TryGetValue(name, out AnimationState s)) States[name] = s = new AnimationState { name = name };
                return s;
            }
        }

        public bool Play(string animation)
        {
            AnimationState played = this[animation];
            foreach (AnimationState s in States.Values) s.enabled = s == played;
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState s in States.Values) { s.enabled = false; s.normalizedTime = 0f; }
        }

        public bool isPlaying => IsAnyEnabled();
        public bool IsPlaying(string name) => States.TryGetValue(name, out AnimationState s) && s.enabled;

        bool IsAnyEnabled()
        {
            foreach (AnimationState s in States.Values) if (s.enabled) return true;
            return false;
        }
    }
}
