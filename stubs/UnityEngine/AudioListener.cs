// Stand-in for Unity's engine: AudioListener, the ears of the scene with the master volume and pause.
namespace UnityEngine
{
    public sealed class AudioListener : Behaviour
    {
        static float masterVolume = 1f;

        /// <summary>The master volume, 0..1 (Unity clamps it).</summary>
        public static float volume
        {
            get { return masterVolume; }
            set { masterVolume = Mathf.Clamp01(value); }
        }

        /// <summary>While true no audio source advances.</summary>
        public static bool pause;

        internal static void Reset()
        {
            masterVolume = 1f;
            pause = false;
        }
    }
}
