// Stand-in for Unity's engine: ParticleSystem, which plays for its duration in game time (no particles are made).
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        bool playing;
        bool awoken;

        public bool loop = true;
        public bool playOnAwake = true;
        public float duration = 5f;
        public float time;
        public bool enableEmission = true;

        public void Play()
        {
            awoken = true;
            if (!playing) time = 0f;
            playing = true;
        }

        /// <summary>Starts on the first frame of a live object if playOnAwake; stops after duration unless it loops.</summary>
        internal override void EngineUpdate(float deltaTime)
        {
            if (!awoken)
            {
                awoken = true;
                if (playOnAwake) Play();
            }
            if (!playing) return;
            time += deltaTime;
            if (time < duration) return;
            if (loop) time = duration > 0f ? time % duration : 0f;
            else { playing = false; time = 0f; }
        }
    }
}
