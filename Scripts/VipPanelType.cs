
/// <summary>
/// Depths at which the VIP window opens from the windows that show its privileges.
/// </summary>
public static class VipPanelType
{
    /// <summary>The privileges (特权) asked for by a window, in front of it.</summary>
    public const int TQ = -40;
}
