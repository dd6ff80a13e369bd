
public partial class UIManager
{
    /// <summary>
    /// The UI modes under the names the module proxies use: MODE_MAIN is the world with the main
    /// UI.
    /// </summary>
    public static class Mode
    {
        public const UI_MODES MODE_MAIN = UI_MODES.WORLD;
    }
}
