using UnityEngine;
/// <summary>
/// Client start-up settings. loadMode, clientMode and gameType each use the codes 0, 1 or 2 listed
/// in their summaries, and gameType defaults to 0.
/// </summary>
public class GameSettingData
{
	/// <summary>
	/// 网络加载模式，
	/// 如果是本地模式为0, 服务器加载协议的模式为1，http服务器读取配置模式为2
	/// </summary>
	public int loadMode;

	
	/// <summary>
	/// 是否为移动端模式
	/// </summary>
	public bool mobileMode;
	
	/// <summary>
	/// 是允许客户端，
	/// 如果是正常客户端为0,没有和MapEditor，SkillEditor连接为1，都没有任何连接为2
	/// </summary>
	public int clientMode;
	
	
	/// <summary>
	/// 是允许客户端，
	/// 如果是全类型为0,只允许连接战斗1，只允许连接剧情为2
	/// </summary>
	public int gameType = 0;

	/// <summary>
	/// 资源路径，读取配置就用这个路径
	/// </summary>
	public string resPath = string.Empty;
	
	/// <summary>
	/// http资源路径，
	/// </summary>
	public string httpPath = string.Empty;
	
	/// <summary>
	/// Unity调试模式开关
	/// </summary>
	public bool unityDebugMode;
	
	/// <summary>
	/// Unity调试日志开关
	/// </summary>
	public bool unityDebugLogMode;

	/// <summary>
	/// 是否是发布版本
	/// </summary>
	public bool release;

	/// <summary>
	/// 是否收集调试信息
	/// </summary>
	public bool collectDebugInfo;
}
