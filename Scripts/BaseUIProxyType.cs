
/// <summary>
/// Depths at which a window opens when another window opens it (see FunctionUI).
/// </summary>
public static class BaseUIProxyType
{
    /// <summary>The pay window opened from the VIP window, in front of it.</summary>
    public const int VIPVIEW = -50;
}
