using UnityEngine;

/// <summary>
/// A ring drawn by its own mesh, filled clockwise from the top over percent (0 to 1) of the
/// circle. RecalculateMesh rebuilds the mesh of the MeshFilter on this object after percent
/// changed: a strip of quads between innerRadius and outerRadius, one per segment.
/// </summary>
[RequireComponent(typeof(MeshFilter))]
public class CircleProgressBar : MonoBehaviour
{
    public float percent = 1f;
    public float innerRadius = 100f;
    public float outerRadius = 120f;
    public int segments = 60;

    public void RecalculateMesh()
    {
        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter == null)
        {
            return;
        }
        Mesh mesh = filter.mesh;
        mesh.Clear();

        float fill = Mathf.Clamp01(percent);
        int count = Mathf.Max(1, Mathf.CeilToInt(segments * fill));
        Vector3[] vertices = new Vector3[(count + 1) * 2];
        Vector2[] uv = new Vector2[vertices.Length];
        int[] triangles = new int[count * 6];
        for (int i = 0; i <= count; i++)
        {
            // From 90 degrees (the top) clockwise.
            float angle = (90f - 360f * fill * i / count) * Mathf.Deg2Rad;
            float cos = Mathf.Cos(angle);
            float sin = Mathf.Sin(angle);
            vertices[i * 2] = new Vector3(cos * innerRadius, sin * innerRadius, 0f);
            vertices[i * 2 + 1] = new Vector3(cos * outerRadius, sin * outerRadius, 0f);
            float u = (float)i / count;
            uv[i * 2] = new Vector2(u, 0f);
            uv[i * 2 + 1] = new Vector2(u, 1f);
            if (i < count)
            {
                int t = i * 6;
                int v = i * 2;
                triangles[t] = v;
                triangles[t + 1] = v + 1;
                triangles[t + 2] = v + 3;
                triangles[t + 3] = v;
                triangles[t + 4] = v + 3;
                triangles[t + 5] = v + 2;
            }
        }
        if (fill <= 0f)
        {
            return;
        }
        mesh.vertices = vertices;
        mesh.uv = uv;
        mesh.triangles = triangles;
        mesh.RecalculateNormals();
    }
}
