// Stand-in for Unity's engine: Mesh, vertices and normals with triangles kept per submesh.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        Vector3[] mVertices = new Vector3[0];
        Vector3[] mNormals = new Vector3[0];
        readonly List<int[]> mSubMeshes = new List<int[]> { new int[0] };

        public Mesh() { }

        /// <summary>A copy of the vertex positions; setting them copies too, as Unity does.</summary>
        public Vector3[] vertices
        {
            get { return (Vector3[])mVertices.Clone(); }
            set { mVertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
        }

        /// <summary>One normal a vertex, or none.</summary>
        public Vector3[] normals
        {
            get { return (Vector3[])mNormals.Clone(); }
            set { mNormals = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
        }

        /// <summary>The triangles of every submesh in turn; setting them leaves one submesh.</summary>
        public int[] triangles
        {
            get { return mSubMeshes.SelectMany(t => t).ToArray(); }
            set
            {
                mSubMeshes.Clear();
                mSubMeshes.Add(value == null ? new int[0] : (int[])value.Clone());
            }
        }

        /// <summary>Growing it adds empty submeshes; shrinking it drops the last ones.</summary>
        public int subMeshCount
        {
            get { return mSubMeshes.Count; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                while (mSubMeshes.Count > value) mSubMeshes.RemoveAt(mSubMeshes.Count - 1);
                while (mSubMeshes.Count < value) mSubMeshes.Add(new int[0]);
            }
        }

        public int[] GetTriangles(int submesh)
        {
            if (submesh < 0 || submesh >= mSubMeshes.Count)
            {
                Debug.LogError("Failed getting triangles. Submesh index is out of bounds.");
                return new int[0];
            }
            return (int[])mSubMeshes[submesh].Clone();
        }
    }
}
