/// <summary>
/// Settings of the Yayawan (yyw) channel. Shared instance made by the first configInit; later
/// calls return the same object.
/// </summary>
public class YywConfig : PlatformCommonInfo
{
	public static YywConfig yywConfig;
	public YywConfig()
	{
		this.comefrom = "yayawan";
		this.loginBtnRemains = true;
		this.accountManagement = true;
	}
	public static YywConfig configInit()
	{
		if (YywConfig.yywConfig == null)
		{
			YywConfig.yywConfig = new YywConfig();
		}
		return YywConfig.yywConfig;
	}
}
