
/// <summary>
/// Depth of the pay window when a feature window opens it for lack of gold.
/// </summary>
public enum WindowCountType
{
    /// <summary>From the riding (mount) page.</summary>
    TYPE_RIDING = -40,
}
