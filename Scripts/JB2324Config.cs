/*
 * A lazily created single JB2324Config, returned by configInit. It carries the comefrom tag and
 * the gameId and cpId that JB2324ServiceProvider.Init passes to the SDK.
 */
using UnityEngine;

public class JB2324Config : PlatformCommonInfo {
	
	public	static	JB2324Config  jB2324Config;
	public int gameId =2532;									//rb的sdk初始化需要的gameId,与锦标的不一样
	public int cpId = 2520;
	public JB2324Config()
	{
		comefrom= "jb2324";
	}

	public static	JB2324Config configInit()
	{
		if (jB2324Config == null)
		{
			jB2324Config = new JB2324Config();
		}
		return	jB2324Config;
	}
}
