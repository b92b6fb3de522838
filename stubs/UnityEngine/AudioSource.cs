// Stand-in for Unity's engine: AudioSource, which plays clips for their length in game time (silently), and AudioRolloffMode.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1 }

    public sealed class AudioSource : Behaviour
    {
        float volumeValue = 1f;
        float position;
        bool playing;
        int lastLiveFrame = int.MinValue, ownerId;
        List<float> oneShotsLeft = new List<float>();
        List<AudioClip> oneShots = new List<AudioClip>();
        static int passFrame = -1;

        public AudioClip clip;
        public float pitch = 1f;
        public bool loop, mute;
        public bool playOnAwake = true;
        public float spatialBlend;
        public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;
        public float maxDistance = 500f;

        /// <summary>Every clip given to PlayOneShot and played, in order, for the host and tests to read.</summary>
        public List<AudioClip> playedOneShots { get { Sync(); return oneShots; } }

        public float volume { get { return volumeValue; } set { volumeValue = Mathf.Clamp01(value); } }

        /// <summary>True while the clip or a one-shot plays (not on an inactive or disabled source).</summary>
        public bool isPlaying
        {
            get { Sync(); return isActiveAndEnabled && (playing || oneShotsLeft.Count > 0); }
        }

        public void Play()
        {
            Sync();
            if (!Playable()) return;
            if (clip == null) return;
            playing = true;
            position = 0f;
        }

        public void Stop()
        {
            Sync();
            playing = false;
            position = 0f;
            oneShotsLeft.Clear();
        }

        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Sync();
            if (clip == null) { Debug.LogError("PlayOneShot was called with a null AudioClip."); return; }
            if (!Playable()) return;
            oneShots.Add(clip);
            oneShotsLeft.Add(clip.length);
        }

        bool Playable()
        {
            if (isActiveAndEnabled) return true;
            Debug.LogWarning("Can not play a disabled audio source");
            return false;
        }

        /// <summary>
        /// Catches up with activation, before anything else is asked of the source: one that missed a frame's
        /// audio pass (new, or inactive or disabled) has been stopped, as Unity stops it on disable, and plays its
        /// clip again if playOnAwake, as Unity does on enable. A copy made by Instantiate starts stopped.
        /// </summary>
        void Sync(bool inPass = false)
        {
            if (ownerId != GetInstanceID())
            {
                ownerId = GetInstanceID();
                oneShots = new List<AudioClip>();
                oneShotsLeft = new List<float>();
                playing = false;
                position = 0f;
                lastLiveFrame = int.MinValue;
            }
            if (destroyed || gameObject == null || !isActiveAndEnabled) return;
            int frame = Time.frameCount;
            int expected = !inPass && passFrame == frame ? frame : frame - 1;
            if (lastLiveFrame >= expected) return;
            playing = false;
            position = 0f;
            oneShotsLeft.Clear();
            lastLiveFrame = expected;
            if (playOnAwake && clip != null) Play();
        }

        internal override void EngineUpdate(float deltaTime)
        {
            Sync(true);
            lastLiveFrame = passFrame = Time.frameCount;
            if (AudioListener.pause) return;
            for (int i = oneShotsLeft.Count - 1; i >= 0; i--)
            {
                oneShotsLeft[i] -= deltaTime * Mathf.Abs(pitch);
                if (oneShotsLeft[i] <= 0f) oneShotsLeft.RemoveAt(i);
            }
            if (!playing) return;
            position += deltaTime * Mathf.Abs(pitch);
            if (clip != null && position < clip.length) return;
            if (loop && clip != null) position = clip.length > 0f ? position % clip.length : 0f;
            else { playing = false; position = 0f; }
        }
    }
}
