/// <summary>
/// Help page numbers passed to AppUtils.ShowHelpWindow as they are.
/// </summary>
public static class RuleType
{
    public const int Type4 = 4;
}
