/// <summary>
/// SDK配置信息类
/// </summary>
public class PririviaConfig:PlatformCommonInfo
{
	//===========请于集成这份SDK前阅读一遍说明文档===========
	
	//作用于接入SDK的相关初始化和设置预备参数(关于此款游戏的信息参数请不要随便修改)
	public int debugMode = 0;//调试模式值，0表示非调试模式，1表示调试模式
	public int gameid = 557132;
	
	public int cpid = 1;
	
	public string appGameName = GameInfo.GameName;
	public int orientation = 1;//设置sdk界面的方向,1代表横向，0代表竖向

	
	/// <summary>
	/// Unlike the other configs, this one also sets metaData; the values land on the one instance
	/// that configInit shares.
	/// </summary>
	public PririviaConfig()
	{
		this.comefrom = "obrevel";
		this.metaData = "OBREVEL_ORIGIN";
		this.logoutOperating = true;             //这里配置如果游戏有自己的管理后台，该字段为true，否则设置成false
	}
	
	public static PririviaConfig pririviaConfig = null;
	
	//这段代码在游戏里配置
	public static PririviaConfig configInit()
	{
		// The first call builds the instance and fixes appGameName from GameInfo.GameName at that
		// moment. PririviaServiceProvider reads debugMode, orientation, cpid, gameid and
		// appGameName from it each time Init runs.
		if (PririviaConfig.pririviaConfig == null)
		{
			PririviaConfig.pririviaConfig = new PririviaConfig();
		}
		return PririviaConfig.pririviaConfig;
	}
	
}
