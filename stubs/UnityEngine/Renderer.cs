// Stand-in for Unity's engine: Renderer and MeshRenderer, whether an object is drawn and with which materials.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        Material[] instanced;

        public bool enabled = true;

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set { sharedMaterials = new[] { value }; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])shared.Clone(); }
            set { shared = value == null ? new Material[0] : (Material[])value.Clone(); instanced = null; }
        }

        /// <summary>This renderer's own copy of its first material, made on first use as Unity makes it.</summary>
        public Material material
        {
            get { Material[] m = materials; return m.Length > 0 ? m[0] : null; }
            set { sharedMaterial = value; }
        }

        /// <summary>This renderer's own copies of its materials (a new one if it had none), made on first use.</summary>
        public Material[] materials
        {
            get
            {
                if (instanced == null)
                {
                    if (shared.Length == 0) shared = new[] { new Material(Shader.Find("Standard")) };
                    instanced = new Material[shared.Length];
                    for (int i = 0; i < shared.Length; i++)
                        instanced[i] = shared[i] == null ? null : new Material(shared[i]) { name = shared[i].name + " (Instance)" };
                    shared = (Material[])instanced.Clone();
                }
                return (Material[])instanced.Clone();
            }
            set { sharedMaterials = value; }
        }
    }

    public sealed class MeshRenderer : Renderer { }
}
