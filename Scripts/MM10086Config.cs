/*
 * A lazily created single MM10086Config, returned by configInit, holding the comefrom tag and the
 * game settings. gamename is copied from GameInfo.GameName when the instance is built.
 */
using UnityEngine;

public class MM10086Config : PlatformCommonInfo {
	
	public	static	MM10086Config  mM10086Config;
	public int debugMode;
	public	int	gameid = 557132;
	public	string mmAppId =  "YOUR_MM_APP_ID"; // 软件编码 待测试MM软件编码
	public	string mmAppKey = "YOUR_MM_APP_KEY"; // 计费点 待测试计费点

	public	int	cpid = 1;
	public	string	gamename = GameInfo.GameName;
	public	int orientation = 1;
	public MM10086Config()
	{
		comefrom= "10086";
	}

	public	static	MM10086Config configInit()
	{
		if (mM10086Config == null)
		{
			mM10086Config = new MM10086Config();
		}
		return	mM10086Config;
	}
}
