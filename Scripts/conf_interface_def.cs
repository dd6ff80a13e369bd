/*
 * Declares the client's contracts: DTO listeners and UI panes, item use, the long-lived socket to
 * the gateway server with its listener delegates, that socket's configuration, request callbacks,
 * message processors, packet layout, guide actions, NPC units, and the platform login and payment
 * provider. Only signatures appear here, so all behaviour comes from the implementers. Socket
 * listener registration comes in add/remove pairs that take the delegate types declared alongside.
 * Outcomes of requests and provider calls arrive through callback interfaces rather than return
 * values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.scene.data;

/// <summary>
/// IDtoListenerExcute 数据监听器接口
/// </summary>
public interface IDtoListenerExcute
{
    /// <summary>
    /// Receives the DTO typed as object, so an implementer must cast it to the type it expects.
    /// </summary>
    void ExcuteDto(object dto);
}

public interface IMailPane
{
    void showMail(com.obrevel.xy.modules.mail.dto.MailDto dto);
    void handleSelect();
}

public interface IFriendPane
{
    void showFriend(com.obrevel.xy.modules.friend.dto.FriendRelationDto friend);
}
public interface IPropUseLogic
{
    void usePropByPos(PackItemDto packItem);
    /// <summary>
    /// Takes the item plus a use count, unlike the single-use variant above.
    /// </summary>
    void multiUseProByPos(PackItemDto packItem, int useNum);
}

public delegate void EVT_HAConnectedDelegate();                     //--伽里略客户端已经连接上伽里略服务器
public delegate void EVT_SocketMessageDelegate(MessageEvent e);     //--收到Socket消息的回调函数
public delegate void EVT_SocketConnectedDelegate();                 //--Socket连接已成功
public delegate void EVT_SIDErrorDelegate();                        //--SID非法
public delegate void EVT_SocketErrorDelegate();                     //--Socket错误
public delegate void EVT_HATimeOutDelegate();                       //--伽里略超时
public delegate void EVT_SocketCloseDelegate();                     //--Socket闭合
public delegate void EVT_AppServicesDelegate(ArrayList appArr);     //--应用宕机，唤起事件


/// <summary>
/// A request outcome is split into three methods: success and error each get their own response
/// type, while timeout carries no data.
/// </summary>
public interface ActionCallback
{
    void onSuccess(GeneralResponse generalResponse);
    void onError(ErrorResponse errorResponse);
    void onTimeout();
}

public interface MessageProcessor
{

    /** 
     * @return 事件类型
     */
    String getEventType();

    /** 
     * 处理事件
     * @param event 事件
     */
    void process(Object message);
}

/// <summary>
/// String-keyed settings; setProperty reports through its bool whether the value was accepted.
/// </summary>
public interface IConigurable
{
    string getProperty(string name);

    bool setProperty(string name, string value);
}

/// <summary>
/// 伽里略与 伽里略服务器连同的ip和端口。（伽里略与伽里略服务器相连可以使用 gate端口。 也可以使用备用端口port）。
/// send请求，通过gate进行中转，返回结果。
/// 长连接也需要gate和port进行中转。
/// </summary>
public interface IHASocket
{

    void setVersion(string ver);
    void connect(string host, int port);
    /// <summary>
    /// needDispatcher defaults to false, so a bare disConnect() call passes false.
    /// </summary>
    void disConnect(bool needDispatcher = false);
    void removeListeners();
    bool isConnectedToHA();
    void setCurrentAppServerInfo(ServiceInfo info);
    ServiceInfo getCurrentAppServerInfo();
    void sendByteArray(ProtoByteArray byteArray);

    void addSocketMessageListener(EVT_SocketMessageDelegate fn);
    void removeSocketMessageListener(EVT_SocketMessageDelegate fn);

    void addSocketConnectedListener(EVT_SocketConnectedDelegate fn);

    void removeSocketConnectedListener(EVT_SocketConnectedDelegate fn);

    void addSocketErrorListener(EVT_SocketErrorDelegate fn);
    void removeSocketErrorListener(EVT_SocketErrorDelegate fn);

    void addHATimeOutListener(EVT_HATimeOutDelegate fn);

    void removeHATimeOutListener(EVT_HATimeOutDelegate fn);

    void addHAConnectedListener(EVT_HAConnectedDelegate fn);

    void removeHAConnectedListener(EVT_HAConnectedDelegate fn);

    void addSocketCloseListener(EVT_SocketCloseDelegate fn);
    void removeSocketCloseListener(EVT_SocketCloseDelegate fn);
    void addSIDErrorListener(EVT_SIDErrorDelegate fn);

    void removeSIDErrorListener(EVT_SIDErrorDelegate fn);

    void addAppServicesListener(EVT_AppServicesDelegate fn);

    void removeAppServicesListener(EVT_AppServicesDelegate fn);
}

/// <summary>
/// ha的配置信息
/// </summary>
public interface HaConfiguration
{

	/* * 获得HA版本 */
	uint getHaVersion();

    /* * 获得伽里略ip地址 */
    string getHost();

    /// <summary>
    /// Host and port are among the few settings with setters; client ID, gate ID, local IP and
    /// local port are the others. Encryption, timeout and channel settings are read-only.
    /// </summary>
    void setHost(string host);

    /* * 获得伽里略port */
    int getPort();

    void setPort(int port);

	/* * 获得连接伽里略的超时时间 */
	int getConnectTimeout();

	/* * 获得伽里略支持的加密方法 */
    ArrayList getSupportEncryptMethods();

	/* * 获得与伽里略服务器传输使用的加密方式 */
	uint getAllowedEncryptMethod();

	/* * 获得传输数据加密所使用的key */
	ProtoByteArray getEncryptKey();

	/* * 获得伽里略的idle时间 */
	int getIdleInterval();

	/* * 获得创建长连接所使用的参数 */
    Dictionary<string, string> getCreateChannelProperties();

	/* * 获得客服端的属性 */
    Dictionary<string, string> getClientProperties();

	/* * 获得客户端名称 */
	string getClientName();

	/* * 获得客户端ID */
	uint getClientId();

	/* * 获得网关 */
	uint getGateId();

	/* * 设置客户端ID */
	void setClientId(uint id);

	/* * 设置客户端的网关 */
	void setGateId(uint id);

	void setLocalIp(string ip);

	string getLocalIp();

	void setLocalPort(int port);

	int getLocalPort();
}

/// <summary>
/// Splits one packet into a base header, three kinds of message header and a raw body.
/// </summary>
public interface Packetable
{
    PacketHeader getPacketHeader();
    DirectMessageHeader getDirectMessageHeader();
    GroupMessageHeader getGroupMessageHeader();
    BroadcastMessageHeader getBroadcastMessageHeader();
    ProtoByteArray getBodyMessage();
}

/// <summary>
/// Internal, so only this assembly can implement it.
/// </summary>
internal interface IGuideAction
{
    string GetActiveType();
    string GetActiveParam();
    void Excute();
    void Finish();
}

public interface INpcUnit
{
    /// <summary>
    /// Show takes both the Npc and its config, while UpdateNpc takes only the Npc.
    /// </summary>
    void Show(Npc npc, NpcConfigInfo npcConfigInfo);

    Npc GetNpc();

    NpcConfigInfo GetNpcConfigInfo();

    void Trigger();

    UnityEngine.GameObject GetUnitGO();

    UnityEngine.GameObject GetNpcUnitGO();

    UnityEngine.GameObject GetNpcColliderGO();

    void SetActiveUnit(bool showNpc);

    bool isActiveUnit();

    void UpdateNpc(Npc npc);

    void LoadNpcGO();

    void RemoveNpcGO();

    void Destroy();
}

/// <summary>
/// Outcome sink for IServiceProvider: login success carries sid and uid strings, while every other
/// event, including errors and cancels, carries no data.
/// </summary>
public interface IServiceProviderCallback
{
    void OnInitSuccess();

    void OnLoginSuccess(string sid, string uid);

    void OnLoginError();

    void OnLoginCancle();

    void OnLogout();

    void OnPaySuccess();

    void OnPayError();

    void OnPayCancle();
}

/// <summary>
/// Exposes platform query flags, lifecycle hooks for pause, resume and exit, and login, logout and
/// charge actions.
/// </summary>
public interface IServiceProvider
{
    string GetComeFrom();

    string GetMetaData();

    bool IsLoginBtnRemains();

    bool IsAccountManagement();

    bool IsSuspendedWizard();

    bool IsWizardApplication();

    bool IsLogoutOnServerReturnList();

    bool IsLogoutOperating();

    bool IsGameUpgrade();

    bool IsPaymentScreenLock();

    /// <summary>
    /// Init is the only member that takes the IServiceProviderCallback.
    /// </summary>
    void Init(IServiceProviderCallback callback);
    void Login();

    void Logout();

    /// <summary>
    /// Charge returns void; the callback's OnPay methods are the matching outcome hooks.
    /// </summary>
    void Charge(ChargeInfo info);

    void AccountManager();

    void ShowWidget();

    void HideWidget();

    void GameApplicationPause();

    void GameApplicationResume();

    void Exit();
}
