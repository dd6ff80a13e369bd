/// <summary>
/// 服务器基本资料
/// </summary>
public class ServerInfo
{
    /// <summary>
    /// 名称
    /// </summary>
    public string name;
    /// <summary>
    /// 接入ID
    /// </summary>
    public int accessId;
    /// <summary>
    /// 服务器ID
    /// </summary>
    public int serviceId;
    /// <summary>
    /// 是否开启
    /// </summary>
    public int runState;
    /// <summary>
    /// 是否推荐
    /// </summary>
	public int recommend;

    /// <summary>
    /// IP
    /// </summary>
    public string host;

    /// <summary>
    /// 端口
    /// </summary>
    public int port;

    /// <summary>
    /// 登陆地址
    /// </summary>
    public string loginUrl;

    /// <summary>
    /// 充值地址
    /// </summary>
    public string payUrl;

    /// <summary>
    /// 账户节点
    /// </summary>
    public string node;

    /// <summary>
    /// 抽风节点最低版本
    /// </summary>
    public int limitVer;

    /// <summary>
    /// 抽风节点最高版本
    /// </summary>
    public int limitMaxVer;

    /// <summary>
    /// 服务器维护：0 服务器维护，1 是正常
    /// </summary>
    public int dboState = 1;

    /// <summary>
    /// Joins host, accessId and serviceId with '|', e.g. host "s1", accessId 3, serviceId 7 gives
    /// "s1|3|7".
    /// </summary>
    public string GetServerUID()
    {
        return host + "|" + accessId + "|" + serviceId;
    }

    /// <summary>
    /// 是测试服
    /// </summary>
    /// <returns></returns>
    public bool isTestServer()
    {
        // Only the exact serviceId 1000 counts as a test server.
        return this.serviceId == 1000;
    }
}
