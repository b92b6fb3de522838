// Stand-in for Unity's old standard asset MeshCombineUtility: merges mesh instances into one mesh.
using System.Collections.Generic;
using UnityEngine;

public class MeshCombineUtility
{
    public struct MeshInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
        public Matrix4x4 transform;
    }

    /// <summary>
    /// One mesh with every instance's vertices moved by its matrix (normals, when every mesh has
    /// them, turned by the matrix's inverse transpose) and the triangles of its submesh re-indexed
    /// after the vertices of the instances before it. Triangle strips are not made: the result
    /// always holds plain triangles, one submesh.
    /// </summary>
    public static Mesh Combine(MeshInstance[] combines, bool generateStrips)
    {
        var vertices = new List<Vector3>();
        var normals = new List<Vector3>();
        var triangles = new List<int>();
        bool allNormals = true;
        foreach (MeshInstance combine in combines)
        {
            if (combine.mesh == null) continue;
            Vector3[] meshVertices = combine.mesh.vertices;
            Vector3[] meshNormals = combine.mesh.normals;
            allNormals &= meshNormals.Length == meshVertices.Length;
            int offset = vertices.Count;
            foreach (Vector3 v in meshVertices) vertices.Add(combine.transform.MultiplyPoint(v));
            if (allNormals)
            {
                Matrix4x4 invTranspose = combine.transform.inverse.transpose;
                foreach (Vector3 n in meshNormals) normals.Add(invTranspose.MultiplyVector(n).normalized);
            }
            foreach (int index in combine.mesh.GetTriangles(combine.subMeshIndex)) triangles.Add(index + offset);
        }

        var mesh = new Mesh();
        mesh.name = "Combined Mesh";
        mesh.vertices = vertices.ToArray();
        if (allNormals) mesh.normals = normals.ToArray();
        mesh.triangles = triangles.ToArray();
        return mesh;
    }
}
