
/// <summary>
/// Help pages (Help.type) opened through AppUtils.ShowHelpWindow by name.
/// </summary>
public enum EHelpPage
{
    /// <summary>The pet page's help (riding).</summary>
    Pet = 4,
}
