/*
 * Shared settings for GfanServiceProvider.Charge: the game name and the currency scale and label.
 * They are fixed when configInit first builds the instance and reused afterwards.
 */
using UnityEngine;

/// <summary>
/// Gfan SDK配置信息类
/// </summary>
public class GfanConfig:PlatformCommonInfo
{
	//这里配置应用游戏的名称
	public string appGameName = GameInfo.GameName;
	
	//这里配置游戏中的虚拟币数量
	public int virtualMoneyAmount = 10;
	//这里配置游戏中的虚拟币名称
	public string virtualMoneyName = I18nMessagesManager.gettext("元宝");
	
	public GfanConfig()
	{
		this.comefrom = "gfan";
		this.logoutOperating = true;             //这里配置如果游戏有自己的管理后台，该字段为true，否则设置成false
	}
	
	public static GfanConfig gfanConfig = null;

	//这段代码在游戏里配置
	public static GfanConfig configInit()
	{
		if (GfanConfig.gfanConfig == null)
		{
			GfanConfig.gfanConfig = new GfanConfig();
		}
		return GfanConfig.gfanConfig;
	}
	
}
