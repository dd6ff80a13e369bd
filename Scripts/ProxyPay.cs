
/// <summary>
/// Names of the depths at which the pay window opens (ProxyPayModule.Open).
/// </summary>
public class ProxyPay
{
    public static class AppType
    {
        /// <summary>Recharge asked for by a window for lack of yuanbao, in front of it.</summary>
        public const int PAY = -40;
    }
}
