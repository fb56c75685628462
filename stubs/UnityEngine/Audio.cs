// Stand-in for the Unity engine API (no engine here): AudioClip, AudioSource, AudioListener. No sound: a source
// only knows whether it is playing. Tests make a clip with AudioClip.Create(name, samples, channels, frequency, false).
namespace UnityEngine
{
    public sealed partial class AudioClip : Object
    {
        AudioClip() { }

        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }
        public float length => frequency > 0 ? (float)samples / frequency : 0f;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
    }

    /// <summary>
    /// Plays from Play() until Stop(), or, when it has a clip and does not loop, until the clip's length has passed
    /// in unscaled time (sound goes on while Time.timeScale is 0, as in Unity).
    /// </summary>
    public partial class AudioSource : Behaviour
    {
        bool playing;
        float startedAt;
        float vol = 1f;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get => vol; set => vol = value < 0f ? 0f : value > 1f ? 1f : value; }

        public bool isPlaying =>
            playing && (loop || clip == null || Time.unscaledTime < startedAt + clip.length);

        public void Play()
        {
            playing = true;
            startedAt = Time.unscaledTime;
        }

        public void Stop() => playing = false;
    }

    public sealed partial class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
}
