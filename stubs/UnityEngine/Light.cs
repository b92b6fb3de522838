// Stand-in for Unity's engine: Light, its settings kept (nothing is lit here).
namespace UnityEngine
{
    public sealed class Light : Behaviour
    {
        public float intensity = 1f;
        public float range = 10f;
        public Color color = Color.white;
    }
}
