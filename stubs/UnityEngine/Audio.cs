// Stand-in of Unity's audio state (no sound is made) and of the Animator's parameters (no clips are played).
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        float startedAt = -1;

        /// <summary>Plays from the start; with no clip there is nothing to play.</summary>
        public void Play() => startedAt = clip ? Time.time : -1;
        public void Stop() => startedAt = -1;

        /// <summary>From Play until Stop or, when not looping, until the clip's length has passed.</summary>
        public bool isPlaying => startedAt >= 0 && clip && (loop || Time.time - startedAt < clip.length);
    }

    /// <summary>Keeps the parameters the scripts set; an animation event is the method sent by name with SendMessage.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public void SetTrigger(string name) => bools[name] = true;
        public void SetInteger(string name, int value) => ints[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public int GetInteger(string name) => ints.TryGetValue(name, out int value) ? value : 0;
    }
}
