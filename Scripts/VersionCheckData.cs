using UnityEngine;

/// <summary>
/// 版本检查数据
/// </summary>
public class VersionCheckData
{
    /// <summary>
    /// 数据id
    /// </summary>
    public int id;

    /// <summary>
    /// 渠道id：-999表示当前没有获取到channelId 的值
    /// </summary>
    public int channelId;

    /// <summary>
    /// 真实资源版本号（必定更新）
    /// </summary>
    public int ver;

    /// <summary>
    /// 显示版本号（提示用户更新）：当ver变动时同步变动limitVer
    /// </summary>
    public int limitVer;

    /// <summary>
    /// 强制更新:0(所有版本强制更新),–1(都不更新)
    /// </summary>
    public int type;

    /// <summary>
    /// 大小文件选择客户端下载
    /// </summary>
    public float sizes;

    /// <summary>
    /// 资源数据版本
    /// </summary>
    public long resDataVer;

    /// <summary>
    /// 显示版本字符串（日大更小改）
    /// </summary>
    public string showVer = "";

    /// <summary>
    /// 客户端下载路径
    /// </summary>
    public string appPath = "";
}
