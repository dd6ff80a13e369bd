using UnityEngine;

/// <summary>
/// Marks a prefab shown by Utility.ShowUpUISprite in the centre anchor; the helper hands back the
/// component of the shown copy.
/// </summary>
public class UIShowUp : MonoBehaviour
{
}
