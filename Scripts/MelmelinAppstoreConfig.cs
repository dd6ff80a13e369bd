/*
 * Holds the Facebook and App Store channel settings as one lazily created shared instance, which
 * FacebookAppstoreGameSdk reads and updates.
 */
using UnityEngine;

public class MelmelinAppstoreConfig : PlatformCommonInfo
{
    public static MelmelinAppstoreConfig config; 

    //==========需要配置==========
    public int debugMode = 0;              // Sandbox(沙盒测试)模式，0不开启，1开启
    public string channelPaygp = "gp";     // 谷歌支付渠道标识，必改项
    public string channelPayljk = "ljk";   // 龙骨卡支付渠道标识，必改项
    public string channelPayiosapp = "iosapp";   // 必改项
    public string gamePoint = "melmelin."; // 游戏程序包命名空间，必改项
    public int gameid = 557132;            //gameid 你们的编码、比如服务器在事件上报时会用到
    public int cpid = 1;                   //cpid   你们的编码
    /// <summary>
    /// Read from GameInfo.GameName when the instance is constructed.
    /// </summary>
    public string appGameName = GameInfo.GameName;   // GooglePlay端游戏名
    public int orientation = 1;       // 横向(1) 1:横屏(左边是Home 键) 竖向(2)
    public string comefromgp = "jbgp";     // 必改项

    /// <summary>
    /// logoutOperating starts true here; FacebookAppstoreGameSdk later sets it true on a successful
    /// login and false on logout.
    /// </summary>
    public MelmelinAppstoreConfig()
    {
        comefrom = "iosjb";
        logoutOnServerReturnList = true;
        logoutOperating = true;
        paymentScreenLock = false;
    }

    /// <summary>
    /// The first call creates the instance; later calls return the same one.
    /// </summary>
    public static MelmelinAppstoreConfig configInit() {
        if (config == null) {
            config = new MelmelinAppstoreConfig();
        }
        return config;
    }
}
