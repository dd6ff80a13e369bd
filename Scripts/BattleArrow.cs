using UnityEngine;

/// <summary>
/// One piece of the target arrow drawn by BattleDrawLine (body, tail or head): a strip of the
/// given width through its vertices, drawn with its own material while running.
/// </summary>
public class BattleArrow : MonoBehaviour
{
    public bool running = false;

    private Vector3[] _positions = new Vector3[0];
    private float _width = 1f;
    private Material _material;

    void Awake()
    {
        if (GetComponent<Renderer>() == null)
        {
            gameObject.AddComponent<Renderer>();
        }
    }

    /// <summary>This piece's own material (made on first use), so each piece can take its texture.</summary>
    public Material GetMaterial()
    {
        if (_material == null)
        {
            Renderer r = GetComponent<Renderer>();
            _material = r != null && r.sharedMaterial != null ? r.material : new Material(Shader.Find("Unlit/Transparent"));
        }
        return _material;
    }

    /// <summary>Keeps the vertices already set that still fit.</summary>
    public void SetVertexCount(int count)
    {
        if (count < 0)
            count = 0;
        if (count == _positions.Length)
            return;
        Vector3[] positions = new Vector3[count];
        System.Array.Copy(_positions, positions, Mathf.Min(count, _positions.Length));
        _positions = positions;
    }

    public void SetPosition(int index, Vector3 position)
    {
        if (index >= 0 && index < _positions.Length)
        {
            _positions[index] = position;
        }
    }

    public void SetWidth(float width)
    {
        _width = width;
    }
}
