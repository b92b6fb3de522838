// Stand-in for Unity's engine: Light, its settings kept (nothing is lit here).
namespace UnityEngine
{
    public sealed class Light : Behaviour
    {
    }
}
