// Stand-in for Unity's engine: MeshFilter, the component that holds an object's mesh.
namespace UnityEngine
{
    public sealed class MeshFilter : Component
    {
        /// <summary>The mesh on this object (shared with whatever else holds it).</summary>
        public Mesh sharedMesh { get; set; }

        public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
    }
}
