
/// <summary>
/// Names under which the scripts compare UIManager.Instance.UIMode: the normal world mode with the
/// main UI (NORMAL, Normal, SMALL, UIMode_Main and WorldUIMode all name it).
/// </summary>
public static class UIMode
{
    public const UIManager.UI_MODES NORMAL = UIManager.UI_MODES.WORLD;
    public const UIManager.UI_MODES Normal = UIManager.UI_MODES.WORLD;
    public const UIManager.UI_MODES SMALL = UIManager.UI_MODES.WORLD;
    public const UIManager.UI_MODES UIMode_Main = UIManager.UI_MODES.WORLD;
    public const UIManager.UI_MODES WorldUIMode = UIManager.UI_MODES.WORLD;
}
