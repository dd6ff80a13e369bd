namespace com.obrevel.xy.modules.help.dto
{
    /// <summary>
    /// Help pages, by the page number that AppUtils.ShowHelpWindow takes. The pet chooser of the
    /// Lingxi Beidou shows the same page as the Lingxi Beidou screen (RuleType.Type4).
    /// </summary>
    public enum HelpPanelId
    {
        LINGXI_BEIDOU_PET = 4,
    }
}
