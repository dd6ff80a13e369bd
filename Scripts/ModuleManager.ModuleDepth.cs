
public partial class ModuleManager
{
    /// <summary>
    /// Depths (local z on the UI layer) of the full-screen modules that cover other windows:
    /// lower stands in front.
    /// </summary>
    public static class ModuleDepth
    {
        public const int Module_10000100 = -100;
        public const int Module_10000300 = -300;
        public const int Module_10000400 = -400;
    }
}
