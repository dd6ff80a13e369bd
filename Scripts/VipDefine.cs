
/// <summary>
/// Depths at which the pay window opens from the VIP entrances.
/// </summary>
public static class VipDefine
{
    /// <summary>Recharge offered when the yuanbao are short, in front of the asking window.</summary>
    public const int ENTRANCE_TYPE_RECHARGE = -40;
}
