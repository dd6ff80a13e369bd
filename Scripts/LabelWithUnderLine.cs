using UnityEngine;

/// <summary>
/// A label drawn with a line under it, for the clickable mission target texts.
/// </summary>
public class LabelWithUnderLine : MonoBehaviour
{
}
