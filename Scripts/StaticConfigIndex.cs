/// <summary>
/// Keys of the StaticConfig table read by the bounty missions (values as in XYStaticConfigs).
/// </summary>
public enum StaticConfigIndex
{
	/// <summary>刷新悬赏任务消耗的元宝 (CYCLEREFRESHMISS_REFRESH_GOLD)</summary>
	CYC_RECFR_COST_GOLD = com.obrevel.xy.modules.XYStaticConfigs.CYCLEREFRESHMISS_REFRESH_GOLD,
}
