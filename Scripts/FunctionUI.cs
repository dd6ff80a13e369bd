
/// <summary>
/// Depths (local z on the UI layer; lower stands in front) of the module windows, for
/// ModuleManager.OpenModule. Plain modules open at -10.
/// </summary>
public static class FunctionUI
{
    /// <summary>Windows in front of the main UI: battle report, challenge, copy...</summary>
    public const int MAIN_FRONT = -30;
    /// <summary>The pet shown from a chat link, over the chat panel.</summary>
    public const int CHAT_PET = -50;
    /// <summary>A window over other windows.</summary>
    public const int WINDOW_TOP = -70;
    /// <summary>In front of all module windows (transitions).</summary>
    public const int TOP = -95;
}
