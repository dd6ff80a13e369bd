
/// <summary>
/// Shop ids (Shop table) of the shops a window opens directly.
/// </summary>
public enum Pop_Type
{
    /// <summary>The handbook crystal shop. The id is the Shop table's row of that shop.</summary>
    Shop_Type_TuJianShuiJing = 100012,
}
