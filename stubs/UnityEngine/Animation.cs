// Stand-in for the Unity engine API (no engine here): Animator (parameters, current state and the states of its
// controller), AnimatorStateInfo, Animation / AnimationState, StateMachineBehaviour. Nothing is animated: the host
// gives an Animator the states its controller asset would hold (AddState), and each frame the Animator moves to the
// state whose condition the game's parameters meet, or that Play names, calling the states' behaviours as it goes.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Animator : Behaviour
    {
        sealed class State
        {
            public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
            public string current = "", play;
            public double enteredAt;
        }

        /// <summary>A state of the controller asset: its clip length, its behaviours, the parameter value that leads
        /// to it from any state, and the state that follows when its clip ends.</summary>
        sealed class StateDef
        {
            public string name, parameter, next;
            public object value;
            public float length;
            public StateMachineBehaviour[] behaviours;
        }

        // A copy made by Instantiate starts from the default state with no parameters set, as in Unity; the
        // controller is an asset, shared by the copies.
        Owned<State> state;
        State S => Owned<State>.Get(ref state, this, () => new State(), _ => new State());
        List<StateDef> controller;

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
        public void Play(string stateName, int layer, float normalizedTime)
        {
            if (Find(stateName) != null) S.play = stateName;
            else S.current = stateName ?? "";
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(S.current, Find(S.current)?.length ?? 1f);

        /// <summary>
        /// The host's part (the controller asset): a state with its clip length (1 s if not given) and behaviours.
        /// The animator moves to it from any other state when the parameter, once set, holds the value (the first
        /// such state in the order added), and from it to next when its clip has played.
        /// </summary>
        public void AddState(string name, string parameter, object value, float length = 1f, string next = null, params StateMachineBehaviour[] behaviours)
        {
            (controller ??= new List<StateDef>()).Add(new StateDef { name = name, parameter = parameter, value = value, length = length, next = next, behaviours = behaviours });
        }

        StateDef Find(string name) => controller?.Find(d => d.name == name);

        /// <summary>One animator update: at most one move to another state, with OnStateExit of the state left and
        /// OnStateEnter of the state entered.</summary>
        internal void Step()
        {
            if (controller == null) return;
            State s = S;
            StateDef now = Find(s.current), to = Find(s.play);
            s.play = null;
            to ??= controller.Find(d => d != now && d.parameter != null && s.parameters.TryGetValue(d.parameter, out object v) && Equals(v, d.value));
            if (to == null && now?.next != null && Time.s_Time + 1e-5 >= s.enteredAt + now.length) to = Find(now.next);
            if (to == null) return;
            if (now != null) Call(now, false);
            s.current = to.name;
            s.enteredAt = Time.s_Time;
            Call(to, true);
        }

        void Call(StateDef d, bool enter)
        {
            foreach (StateMachineBehaviour b in d.behaviours)
            {
                try
                {
                    if (enter) b.OnStateEnter(this, new AnimatorStateInfo(d.name, d.length), 0);
                    else b.OnStateExit(this, new AnimatorStateInfo(d.name, d.length), 0);
                }
                catch (System.Exception e) { Engine.Report(e); }
            }
        }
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
