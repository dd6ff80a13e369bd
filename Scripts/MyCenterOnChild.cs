using UnityEngine;

/// <summary>
/// Centres a paged list horizontally on its child (the title page keeps one for its pages).
/// </summary>
public class MyCenterOnChild : MonoBehaviour
{
}
