/*
 * Holds Zhidian channel settings on top of the shared platform flags, handed out as one lazily
 * created instance.
 */
using UnityEngine;

public class ZhidianConfig : PlatformCommonInfo {
	public static ZhidianConfig zhidianConfig = null;
    public string appId = "YOUR_APP_ID";
    public string channelId = "YOUR_CHANNEL_ID";
    public string areaId = "001";
    public string merchantId = "YOUR_MERCHANT_ID";
    public string cpAreaId = "1";

    public ZhidianConfig() : base() {
        comefrom = "zhidian3g";
        metaData = "CHANNELID";
        loginBtnRemains = true;
        accountManagement = true;
        logoutOperating = true;
    }

    /** 获取默认支付配置*/
    public static ZhidianConfig configInit() {
        // The first call builds the instance and later calls return the same object, so changes
        // made through one holder are seen by all.
        if (null == zhidianConfig)
            zhidianConfig = new ZhidianConfig();
        return zhidianConfig;
    }
}
