using UnityEngine;

/// <summary>
/// Editor for the slow effect; it adds nothing to the base class.
/// </summary>
public class SlowEffectNodeEditor : BaseNodeEditor
{
  
}
