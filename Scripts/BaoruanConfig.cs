/// <summary>
/// Holds the settings that the Baoruan classes share, as one lazily created instance from
/// configInit. The constructor sets comefrom and loginBtnRemains.
/// </summary>
public class BaoruanConfig : PlatformCommonInfo
{
	public static BaoruanConfig baoruanConfig;
	public string cid = "YOUR_BAORUAN_CID";
	public BaoruanConfig()
	{
		this.comefrom = "baoruan";
		this.loginBtnRemains = true;
	}
	public static BaoruanConfig configInit()
	{
		if (BaoruanConfig.baoruanConfig == null)
		{
			BaoruanConfig.baoruanConfig = new BaoruanConfig();
		}
		return BaoruanConfig.baoruanConfig;
	}
}
