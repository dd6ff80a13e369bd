
public partial class UIManager
{
    /// <summary>
    /// The UI modes under the names the world input uses: UIState_World is the world mode.
    /// </summary>
    public static class UIState
    {
        public const UI_MODES UIState_World = UI_MODES.WORLD;
    }
}
