/*
 * Drives the startup scene from launch until the main game scene is loaded. Awake sets up the
 * shared managers. Start checks external storage and optionally installs the bundled local
 * package. The flow then checks the network, runs the service-provider SDK and the app version
 * check, asks the asset manager for resource updates, and gates the download on 2G/3G and
 * free-storage prompts. Each step continues through a callback or a dialog button rather than a
 * return value, so the order is carried by whichever method each step hands to the next. Progress
 * fields shared by LoadingAssets, Update and CountByteBySecond drive the progress bar, the
 * percentage and the time estimate, and the last step fades out and loads "GameScene".
 */
using System;
using UnityEngine;



/// <summary>
/// Receives the SDK callbacks through IServiceProviderCallback. DelayCheckVersion registers this
/// instance as ServiceProviderCallbackDelegate.callback before the SDK is initialised.
/// </summary>
public class OriginMain : MonoBehaviour, IServiceProviderCallback
{
    /// <summary>
    /// These strings are compared with the result of ObrevelSdk.getNetworkType. Only "NONE" blocks
    /// startup. In the version and resource checks, only "2G" and "3G" count as metered, so any
    /// other value, including "NONE", is treated like Wi-Fi there.
    /// </summary>
    const string NO_NET_STATE = "NONE";
    const string NET_2G_STATE = "2G";
    const string NET_3G_STATE = "3G";
    const string NET_WIFI_STATE = "WIFI";

    public UILabel loadingLabel;
    public UILabel updateMessageLabel;
    public UILabel noticeLabel;    //流量提示的label

    public UILabel loadingTipLabel;
    public UISlider loadingProgress;
    public GameObject initWord;         //初始化文字
    public GameObject startButtonGroup;     //开始游戏的按钮组
    public GameObject tipsGroup;        //tips
    public GameObject loadGroup;        //下载提示的组
    public LoadingBgChang loadingBgChang;       //背景切换
    public GameObject effectGameObject;

    public GameObject StartBtn;         // 开始游戏按钮
    public GameObject LoginBtn;         // 用户登录按钮

    public GameObject loadingPanel;
    public GameObject circleSpirte;
    private bool isClick;       //按钮是否可以点击
    private bool isStartTips;       //tips图片
    /// <summary>
    /// Resource data version passed to AssetbundleManager. It stays long.MaxValue until a version
    /// check returns a non-zero resDataVer, so Start's local-package call always receives
    /// long.MaxValue.
    /// </summary>
    private long resDataVersion = long.MaxValue;
    /// <summary>
    /// Created only by UpateApplication. OnApplicationFocus reads it to resume the package install
    /// when the app returns to the foreground.
    /// </summary>
    private AppPackageLoader _appPackageLoader;

    // 资源加载方式切换
    private bool isFirstLoad = false;       //是否是首次载入
    private int updateAssetsNum;        //更新数据数量
    /// <summary>
    /// Size of the pending download, equal to the reported total divided by 1024. Dialogs show it
    /// as MB, and LoadingAssets multiplies it by 1024 again for the KB counter. After a version
    /// check it holds the app size instead.
    /// </summary>
    private float updateAssetsSize;     //更新数据大小

    private float appSize;  // APP大小
    private bool isDownLocalPackage;        //是否是下载本地包资源

    #region 用户行为统计
    /// <summary>
    /// Byte positions sampled every five seconds by CountByteBySecond. The difference between them
    /// gives _downLoadSpeed, where 0 means no speed measured yet.
    /// </summary>
    private int _beginDownLoadBytes;    // 开始的下载位置
    private int _endDownLoadBytes;      // 结束下载的位置
    private int _downLoadSpeed;     // 下载速度
    #endregion

    /// <summary>
    /// Highest progress percentage shown so far. -1 means no progress has been reported since the
    /// last reset, which pauses the simulated creep in Update.
    /// </summary>
    private float _percent = -1;

    /// <summary>
    /// The managers are set up here, before any Start runs, because Start and the later callbacks
    /// call AssetbundleManager, GameSetting and the SDK wrappers right away.
    /// </summary>
    void Awake()
    {
        Debug.Log("GameAwake=" + GameInfo.GameName);

        // 加载i18n多语言翻译文件
        I18nMessagesManager.Load();

        // 检查内存模式
        SystemSetting.CheckMemoryMode();

        // 友盟统计的- 初始化和开始计时游戏
        UmengAnalyticsHelper.onInit();
        // onInit comes before onResume so the analytics session starts after the helper is
        // initialised.
        UmengAnalyticsHelper.onResume();

        GameSetting.Setup();
        HttpController.Instance.Setup();
        AssetbundleManager.Instance.Setup();
        MachineManager.Instance.Setup();
        // Called right after MachineManager.Setup, which it follows.
        MachineManager.Instance.ReadyMachineBaseMessage();
        ResourcePoolManager.Instance.Setup();

        // 获取服务器时间管理器
        SystemTimeManager.Instance.Setup();

        // Passing null leaves the callback target unset. DelayCheckVersion assigns the real
        // callback later, through ServiceProviderCallbackDelegate.
        ServiceProviderManager.Setup(null);

        // 启动消息推送
        ShowNotificationSDK.StartNotification();
    }

    //游戏开始
    void Start()
    {
        //背景音乐
        PlayStartMucis();
        //隐藏开始菜单
        HideStartButton();

        // Without external storage on a device, Start stops here. The SD-card dialog only offers
        // to quit, so no update or game start follows.
        if (AppUtils.IsMobileRuntime())
        {
            bool jHasSDCard = ObrevelSdk.hasExternalStorage();
            if (!jHasSDCard)
            {
                SetSDCardState();
                return;
            }
        }

        // 如果需要更新本地资源
        if (GameSetting.IsUpdateLocalPackage())
        {
            // 加载最新的Version文件 - 用于初始化安装包文件
            AssetbundleManager.Instance.InitializeLocalPackage(resDataVersion, UpdateLocalPackagerMessage);
        }
        // 不需要安装本地资源
        else
        {
            // When no local package install is needed, the flow goes straight to the network
            // check.
            ReadyBeginGame();
        }
    }

    /// <summary>
    /// 更新本地打包的文件
    /// </summary>
    /// <param name="isFirstDownload"></param>
    /// <param name="updateNum"></param>
    /// <param name="totalSize"></param>
    /// <param name="downLoadLoaclPackage"></param>
    private void UpdateLocalPackagerMessage(bool isFirstDownload, int updateNum, uint totalSize, bool downLoadLoaclPackage = false)
    {
        // Callback from AssetbundleManager.InitializeLocalPackage. It resets the speed sampling
        // and the progress marker before a new load so that numbers from an earlier load do not
        // leak into this one.
        GameDebuger.Log("Load Local Assets Number : " + updateNum);
        _beginDownLoadBytes = 0;
        _endDownLoadBytes = 0;
        _downLoadSpeed = 0;

        _percent = -1;
        // For example, a totalSize of 5120 gives updateAssetsSize 5.0, and LoadingAssets later
        // shows a total of 5120 KB.
        updateAssetsSize = (float)totalSize / 1024;

        //有更新资源
        if (updateNum > 0)
        {
            loadingBgChang.ShowStartBG();
            if (initWord != null)
            {
                initWord.SetActive(false);
            }

            if (loadGroup != null)
            {
                loadGroup.SetActive(true);
            }

            // isStartTips keeps the rotating tips from starting twice when both this method and
            // UpdateGameResources run in one session.
            if (!isStartTips)
            {
                //游戏加载提示语播放
                LoadingTips loadingTips = tipsGroup.transform.GetComponent<LoadingTips>();
                if (loadingTips != null)
                {
                    isStartTips = true;
                    loadingTips.StartLoadingTips();
                }
            }
            // Once the local package has finished loading, the flow goes back to ReadyBeginGame,
            // the same step the no-update branch takes at once.
            AssetbundleManager.Instance.StartLoad(LoadingAssets, ReadyBeginGame);

            string noticeStr = I18nMessagesManager.gettext("正在准备游戏，不会消耗流量 ");
            if (updateMessageLabel != null)
            {
                updateMessageLabel.gameObject.SetActive(true);
                updateMessageLabel.text = noticeStr;
            }
        }
        //没有需要更新的资源
        else
        {
            // 不需要下载文件
            GameSetting.SetUpdateLocalPackageFlag();
            // Setting the flag first keeps IsUpdateLocalPackage from requesting another install on
            // the next launch.
            ReadyBeginGame();
        }

    }

    /// <summary>
    /// 准备开始游戏
    /// </summary>
    private void ReadyBeginGame()
    {
        // Reached either directly from Start or after the local package finishes loading. On
        // devices a network check comes first, which either blocks with a retry dialog or calls
        // GameStart.
        HideStartButton();
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("启动游戏"));
        if (AppUtils.IsMobileRuntime())
        {
            JudeNetExits();
        }
        else
        {
            GameStart();
        }
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    void PlayStartMucis()
    {
        AppUtils.PlayMusic("music_scenes/music_story_1", null);
    }

    /// <summary>
    /// 如果软件变回前台线程
    /// </summary>
    /// <param name="focusStatus"></param>
    void OnApplicationFocus(bool focusStatus)
    {
        // 如果使用包体进行加载，暂时没做更新处理，只做了游戏和游戏推荐中心的更新
        if (focusStatus && _appPackageLoader != null && _appPackageLoader.installApk)
        {
            _appPackageLoader.InstallationApp();
        }
    }

    /// <summary>
    /// 开始启动游戏
    /// </summary>
    void GameStart()
    {
        // Desktop builds skip the SDK and the app version check and go straight to the resource
        // check.
        if (AppUtils.IsMobileRuntime())
        {
            // 如果是移动平台的话，进行一次检查版本, 拖延0.2s，让进度条动一下
            Invoke("DelayCheckVersion", 0.2f);
        }
        else
        {
            StartUpdateAsset();
        }
    }

    /// <summary>
    /// Called by the SDK once Init from DelayCheckVersion finishes. If IsGameUpgrade reports true,
    /// the app version request is skipped. Otherwise _CheckVersionUpdate receives the server's
    /// answer.
    /// </summary>
    public void OnInitSuccess()
    {
        //sdk初始化完成
        CloseLoadingTip();
        if (ServiceProviderManager.IsGameUpgrade())
        {
            StartUpdateAsset();
        }
        else
        {
            ShowLoadingTip(I18nMessagesManager.gettext("检查版本更新，请稍候。。。"));
            ServiceProviderManager.RequestClientversion(_CheckVersionUpdate);
        }
    }

    /// <summary>
    /// The login and payment callbacks below are empty, so only OnInitSuccess moves the startup
    /// flow forward.
    /// </summary>
    public void OnLoginSuccess(string sid, string uid)
    {
        //sdk登陆成功结果
    }

    public void OnLoginError()
    {
        //sdk登陆失败
    }

    public void OnLoginCancle()
    {
        //sdk登陆中取消
    }

    public void OnLogout()
    {
        //sdk登出
    }

    public void OnPaySuccess()
    {
        //支付成功结果
    }

    public void OnPayError()
    {
        //支付失败
    }

    public void OnPayCancle()
    {
        //支付中取消
    }

    /// <summary>
    /// 延迟检查版本
    /// </summary>
    private void DelayCheckVersion()
    {
        // Runs 0.2 seconds after GameStart through Invoke, which looks up the method by its name
        // string, so renaming it would stop the call silently.
        loadingBgChang.ShowStartBG();
        HideAllGroup();

        if (ServiceProviderManager.HasSP())
        {
            ShowLoadingTip(I18nMessagesManager.gettext("初始化游戏，请稍候。。。"));
            // The static callback must be set before Init, because the SDK reports back through
            // the delegate component, which forwards to this object.
            ServiceProviderCallbackDelegate.callback = this;

            // The delegate lives on a new, separate GameObject so the SDK can reach it by the name
            // set just below.
            GameObject obj = new GameObject();
            obj.name = "ServiceProviderCallbackDelegate";
            ServiceProviderCallbackDelegate delegateCommponent = obj.AddComponent<ServiceProviderCallbackDelegate>();

            ServiceProviderManager.Init(delegateCommponent);
        }
        else
        {
            // Without a service provider there is no app version check, and the flow moves on to
            // the resource update.
            StartUpdateAsset();
        }
    }

    /// <summary>
    /// 下载version.xml文件出现错误
    /// </summary>
    void _DownLoadVersionXMLError(Exception e)
    {
        Debug.LogException(e);
    }


    /// <summary>
    /// 检查版本更新
    /// </summary>
    /// <param name="versionCheckData"></param>
    void _CheckVersionUpdate(VersionCheckData versionCheckData)
    {
        // Stays true unless this is a device build with a newer server version. In that case one
        // of the update paths or dialog buttons below decides how the flow continues.
        bool needContinue = true;
        if (versionCheckData != null)
        {
            //强制更新的版本号
            int newVer = versionCheckData.ver;
            //不强制更新的最小版本号
            int limitVer = versionCheckData.limitVer;
            //显示的版本号
            string showVer = versionCheckData.showVer;
            //是否强制约定型，0非强制，1强制
            int dataType = versionCheckData.type;
            //App下载地址
            string appPath = versionCheckData.appPath;

            // A resDataVer of 0 maps back to long.MaxValue, which is later passed to
            // AssetbundleManager.Initialize in StartUpdateAsset.
            resDataVersion = versionCheckData.resDataVer == 0 ? long.MaxValue : versionCheckData.resDataVer;
            appSize = versionCheckData.sizes;
            // updateAssetsSize is overwritten with the app size, so the update path and
            // UpateApplication use the app size and not a resource total.
            updateAssetsSize = appSize;

            // 第一种情况： 版本比较大，提示强制更新
            if (AppUtils.IsMobileRuntime() && newVer > Version.ver)
            {
                needContinue = false;
                string netState = GetNetWorkType();
                bool isWifi = true;
                // The update is forced when the server marks it forced or the local version is
                // below limitVer. For example, Version.ver 5, newVer 7, limitVer 6 is forced even
                // when type is 0.
                bool isForceUpdate = (dataType == 1) || (Version.ver < limitVer);
                if (netState == NET_2G_STATE || netState == NET_3G_STATE)
                {
                    isWifi = false;
                }

                GameDebuger.Log("v" + Version.ver + " -> v" + newVer);
                // On Wi-Fi a forced update starts at once with no dialog. Every other combination
                // asks the user first.
                if (isWifi && isForceUpdate)
                {
                    UpateApplication(newVer, appPath, isForceUpdate);
                }
                else if (isWifi && !isForceUpdate)
                {
                    WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("更新提示"), GameInfo.GameName + I18nMessagesManager.gettext("已经更新了版本(") + showVer + I18nMessagesManager.gettext(")，大小为(") + appSize.ToString("F1") + I18nMessagesManager.gettext("M), 现在就需要更新吗?"), I18nMessagesManager.gettext("现在更新"), delegate ()
                    {
                        UpateApplication(newVer, appPath ,false);
                    }, I18nMessagesManager.gettext("下次更新"), delegate ()
                    {
                        CloseLoadingTip();
                        StartUpdateAsset();
                    });
                }
                else if (!isWifi && isForceUpdate)
                {
                    // On a metered network a forced update can only be accepted or refused, and
                    // refusing exits the game.
                    WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("更新提示"), GameInfo.GameName + I18nMessagesManager.gettext("已经更新了版本(") + showVer + I18nMessagesManager.gettext(")，大小为(") + appSize.ToString("F1") + I18nMessagesManager.gettext("M),当前使用的是2G/3G网络，需要进行更新"), I18nMessagesManager.gettext("更新"), delegate ()
                    {
                        UpateApplication(newVer, appPath, true);
                    }, I18nMessagesManager.gettext("退出"), delegate ()
                    {
                        ExitGameScript.Instance.HanderExitGame();
                    });
                }
                else if (!isWifi && !isForceUpdate)
                {
                    WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("更新提示"), GameInfo.GameName + I18nMessagesManager.gettext("已经更新了版本(") + showVer + I18nMessagesManager.gettext(")，大小为(") + appSize.ToString("F1") + I18nMessagesManager.gettext("M),当前使用的是2G/3G网络， 现在就需要更新吗?"), I18nMessagesManager.gettext("现在更新"), delegate ()
                    {
                        UpateApplication(newVer, appPath, false);
                    }, I18nMessagesManager.gettext("下次更新"), delegate ()
                    {
                        CloseLoadingTip();
                        StartUpdateAsset();
                    });
                }
            }
        }
        else
        {
            //出现错误，空数据
            GameDebuger.Log("Check Version Data is null ");
        }
        // Reached for null data, for desktop builds, and when the server version is not newer than
        // the local one.
        if (needContinue)
        {
            CloseLoadingTip();
            StartUpdateAsset();
        }
    }
    /// <summary>
    /// Shows the download UI and hands off to AppPackageLoader. The (int) cast truncates the app
    /// size, so 12.7 is passed as 12. The loader reports progress through LoadingAssets, and
    /// StartUpdateAsset is passed as the path back into the resource check.
    /// </summary>
    private void UpateApplication(int ver, string appPath, bool type)
    {
        CloseLoadingTip();
        UpdateApplicationGroup();
        // 背景图放大，等待时间
        loadingBgChang.Begin();
        _appPackageLoader = new AppPackageLoader();
        _appPackageLoader.UpdateNewApp(ver, appPath, type, (int)updateAssetsSize, StartUpdateAsset, LoadingAssets);
    }

    /// <summary>
    /// Each frame the loading circle turns at 630 degrees per second, clockwise on screen.
    /// </summary>
    void Update()
    {
        if (circleSpirte != null)
        {
            // 游戏加载圆圈
            circleSpirte.transform.Rotate(0, 0, -630 * Time.deltaTime);
        }

        // 进度显示
        if (_percent != -1 && _percent < 10)
        {
            _percent += 0.1f;
            if (_percent > 10)
            {
                _percent = 10;
            }

            if (updateAssetsSize > 0)
            {
                int size = (int)(updateAssetsSize * 1024);
                // Example: updateAssetsSize 2048 gives size 2,097,152 bytes, and at _percent 5 the
                // bar shows 104,857 bytes. size * percent is done in long, so a total near 21 MB or
                // more does not overflow before the division by 100.
                int downloadBytes = (int)((long)size * (int)_percent / 100);
                LoadingAssets(downloadBytes);
            }
        }
    }

    /// <summary>
    /// Sets isClick back to false. Only shown as an assignment here.
    /// </summary>
    void ChangeIsClick()
    {
        isClick = false;
    }

    //以下方法为更新游戏资源方法
    /// <summary>
    /// 检查版本 - 设置更新信息锁定最后的资源文件
    /// </summary>
    /// <param name="isFirstDownload">Bool is first download.</param>
    /// <param name="updateNum">Update number.</param>
    /// <param name="totalSize">Total size.</param>
    /// <param name="downLoadLoaclPackage">if set to <c>true</c> down load loacl package.</param>
    private void UpdateAssetsMessage(bool isFirstDownload, int updateNum, uint totalSize, bool downLoadLoaclPackage = false)
    {
        // Callback from AssetbundleManager.Initialize. It stores the update info and then picks
        // the next step: the network and storage checks when there is something to download, or
        // the memory check and game start when there is nothing.
        GameDebuger.Log("UpdateAssetsMessage");
        CloseLoadingTip();
        GameDebuger.Log("Load Assets Number : " + updateNum);

        isFirstLoad = isFirstDownload;
        updateAssetsNum = updateNum;
        updateAssetsSize = (float)totalSize / 1024;
        _beginDownLoadBytes = 0;
        _endDownLoadBytes = 0;
        _downLoadSpeed = 0;
        isDownLocalPackage = false;
        // Resetting to -1 pauses the simulated progress in Update until this download reports its
        // first value.
        _percent = -1;

        //有更新资源
        if (updateNum > 0)
        {
            // On a first download, Begin starts the background sequence. LoadingAssets then moves
            // it forward through NextBackGround as the percentage grows.
            if (isFirstLoad)
            {
                loadingBgChang.Begin();
            }
            else
            {
                loadingBgChang.ShowStartBG();
            }
            if (AppUtils.IsMobileRuntime())
            {
                JudgeNetState();
            }
            else
            {
                UpdateGameResources();
            }
        }
        //没有需要更新的资源
        else
        {
            JudgePhoneMemory();
        }
    }

    /// <summary> 
    /// 判断网络环境
    /// </summary>
    /// <returns>网络的类型 wifi / 2G / 3G / none</returns>
    string GetNetWorkType()
    {
        return ObrevelSdk.getNetworkType();
    }

    /// <summary>
    /// 判断网络 是否连接
    /// </summary>
    void JudeNetExits()
    {
        // Runs again each time the no-network dialog's button is pressed, through RelinkNet, so
        // startup waits until a network type other than "NONE" is reported.
        string networkType = GetNetWorkType();
        if (networkType == NO_NET_STATE)
        {
            SetNoNetState();
        }
        else
        {
            GameStart();
        }
    }

    /// <summary>
    /// 判断网络状态
    /// </summary>
    void JudgeNetState()
    {
        // A metered connection stops the flow with a prompt. Its button leads to the storage
        // check, which Wi-Fi reaches directly.
        if (!isDownLocalPackage)
        {
            string netState = GetNetWorkType();
            if (netState == NET_2G_STATE)
            {
                Set2G3GNetState();
            }
            else if (netState == NET_3G_STATE)
            {
                Set2G3GNetState();
            }
            else
            {
                JudgePhoneExternalStorageMemory();
            }
        }
        else
        {
            JudgePhoneExternalStorageMemory();
        }
    }

    /// <summary>
    /// 判断手机内存大小
    /// </summary>
    void JudgePhoneMemory()
    {
        GameDebuger.Log("JudgePhoneMemory");
        if (AppUtils.IsMobileRuntime() && !isDownLocalPackage)
        {
            //获取手机可使用的容量
            long curPhoneMemory = ObrevelSdk.getFreeMemory() / (1024);
            GameDebuger.Log("Free Memory : " + curPhoneMemory.ToString());
            if (SystemSetting.LowMemory)
            {
                SetLowMemoryState(curPhoneMemory);
                return;
            }
        }
        // Reached on desktop, when memory is sufficient, and when nothing needs downloading. It
        // ends the loading UI and starts the game.
        LoadAssetFinish();
    }

    /// <summary>
    /// 设置SD卡状态
    /// </summary>
    void SetSDCardState()
    {
        if (initWord != null)
        {
            initWord.SetActive(false);
        }

        if (loadGroup != null)
        {
            loadGroup.SetActive(false);
        }

        // The last argument values are passed through to WindowManager unchanged. The only button
        // exits, so startup cannot continue without storage.
        WindowManager.openRoundWindowUserDefault(I18nMessagesManager.gettext("提示信息"), I18nMessagesManager.gettext("当前手机SD卡未就绪,请正确连接SD卡以后再进行游戏。"), delegate ()
        {
            ExitGameScript.Instance.HanderExitGame();
        }, I18nMessagesManager.gettext("退出"), false, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, true);
    }

    /// <summary>
    /// 设置内存不够状态
    /// </summary>
    /// <param name="freeMemory">Free memory.</param>
    void SetLowMemoryState(long freeMemory)
    {
        if (initWord != null)
        {
            initWord.SetActive(false);
        }

        if (loadGroup != null)
        {
            loadGroup.SetActive(false);
        }

        // Each button ends the flow differently: one exits the game, the other continues into
        // LoadAssetFinish despite the warning.
        WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("提示信息"), I18nMessagesManager.gettext("您的手机内存剩余低于150MB，运行游戏可能会出现闪退情况，建议先清理内存"), I18nMessagesManager.gettext("清理内存"), delegate ()
        {
            ExitGameScript.Instance.HanderExitGame();
        }, I18nMessagesManager.gettext("继续游戏"), delegate ()
        {
            LoadAssetFinish();
        });
    }

    /// <summary>
    /// 判断手机外部存储的容量   
    /// </summary>
    void JudgePhoneExternalStorageMemory()
    {
        if (AppUtils.IsMobileRuntime())
        {
            // The available storage is divided by 1024 and compared with updateAssetsSize. For
            // example, 2048 divided down to 2 blocks an update of 2.5.
            int curPhoneMemory = (int)(ObrevelSdk.getExternalStorageAvailable() / 1024);
            GameDebuger.Log("Available memory : " + curPhoneMemory.ToString());
            if (curPhoneMemory < updateAssetsSize)
            {
                SetLowMemoryExternalStorageState(curPhoneMemory);
                return;
            }
        }
        UpdateGameResources();
    }

    /// <summary>
    /// 设置内存不够状态
    /// </summary>
    /// <param name="curPhoneMemory">Cur phone memory.</param>
    void SetLowMemoryExternalStorageState(int curPhoneMemory)
    {
        if (initWord != null)
        {
            initWord.SetActive(false);
        }

        if (loadGroup != null)
        {
            loadGroup.SetActive(false);
        }

        // Like the SD-card dialog, its only action is exit, so the player cannot continue without
        // freeing space.
        WindowManager.openRoundWindowUserDefault(I18nMessagesManager.gettext("提示信息"), I18nMessagesManager.gettext("当前手机容量为 ") + curPhoneMemory.ToString() + I18nMessagesManager.gettext("(MB), 请清理手机空间再尝试。"), delegate ()
        {
            ExitGameScript.Instance.HanderExitGame();
        }, I18nMessagesManager.gettext("退出"), false, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, true);
    }

    /// <summary>
    /// Unlike the other blocking dialogs, this one leaves loadGroup as it is and offers a retry
    /// instead of an exit.
    /// </summary>
    void SetNoNetState()
    {
        if (initWord != null)
        {
            initWord.SetActive(false);
        }

        WindowManager.openRoundWindowUserDefault(I18nMessagesManager.gettext("提示信息"), I18nMessagesManager.gettext("当前不存在网络连接，请连接上网络"), delegate ()
        {
            RelinkNet();
        }, I18nMessagesManager.gettext("重新连接"), false, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, true);
    }

    // 重新连接网络
    public void RelinkNet()
    {
        JudeNetExits();
    }

    //隐藏所有的组的状态
    void HideAllGroup()
    {
        if (initWord != null)
        {
            initWord.SetActive(false);
        }

        if (loadGroup != null)
        {
            loadGroup.SetActive(false);
        }

        if (tipsGroup != null)
        {
            tipsGroup.SetActive(false);
        }
    }

    /// <summary>
    /// 设置2G3G的状态
    /// </summary>
    void Set2G3GNetState()
    {
        if (initWord != null)
        {
            initWord.SetActive(false);
        }

        WindowManager.openRoundWindowUserDefault(I18nMessagesManager.gettext("提示信息"), I18nMessagesManager.gettext("当前使用2G/3G网络， 有") + updateAssetsSize.ToString("F1") + I18nMessagesManager.gettext("(MB)的资源需要更新， 是否进行更新"), delegate ()
        {
            Net_2G_3G_ClickHander();
        }, I18nMessagesManager.gettext("更新资源"), false, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, true);
    }

    /// <summary>
    /// Public, and reached from the 2G/3G dialog button. Accepting a metered download still has to
    /// pass the storage check.
    /// </summary>
    public void Net_2G_3G_ClickHander()
    {
        JudgePhoneExternalStorageMemory();
    }

    //资源更新 -  将加载方式改为 且资源方式改为根据版本进行加载
    public void UpdateGameResources()
    {
        GameDebuger.Log("UpdateGameResources");
        if (initWord != null)
        {
            initWord.SetActive(false);
        }

        if (loadGroup != null)
        {
            loadGroup.SetActive(true);
        }

        if (tipsGroup != null)
        {
            tipsGroup.SetActive(true);
        }

        // tipsGroup is dereferenced here without the null check used just above, so the inspector
        // reference must be set.
        if (!isStartTips)
        {
            //游戏加载提示语播放
            LoadingTips loadingTips = tipsGroup.transform.GetComponent<LoadingTips>();
            if (loadingTips != null)
            {
                isStartTips = true;
                loadingTips.StartLoadingTips();
            }
        }

        AssetbundleManager.Instance.StartLoad(LoadingAssets, JudgePhoneMemory);

        string noticeStr;
        if (isDownLocalPackage)
        {
            noticeStr = string.Empty;
        }
        else
        {
            noticeStr = I18nMessagesManager.gettext("正在下载资源，请稍候 ");
        }
        if (updateMessageLabel != null)
        {
            updateMessageLabel.gameObject.SetActive(true);
            updateMessageLabel.text = noticeStr;
        }
    }

    /// <summary>
    /// 升级游戏中
    /// </summary>
    public void UpdateApplicationGroup()
    {
        if (initWord != null)
        {
            initWord.SetActive(false);
        }

        if (loadGroup != null)
        {
            loadGroup.SetActive(true);
        }

        if (tipsGroup != null)
        {
            tipsGroup.SetActive(false);
        }

        LoadingTips loadingTips = tipsGroup.transform.GetComponent<LoadingTips>();
        if (loadingTips != null)
        {
            loadingTips.StartLoadingTips();
        }

        string noticeStr = I18nMessagesManager.gettext("更新下载中，请稍候 ");
        if (updateMessageLabel != null)
        {
            updateMessageLabel.gameObject.SetActive(true);
            updateMessageLabel.text = noticeStr;
        }
    }

    /// <summary>
    /// 显示载入进度 
    /// </summary>
    /// <param name="downLoadBytes">Down load bytes.</param>
    void LoadingAssets(int downLoadBytes)
    {
        int size = (int)(updateAssetsSize * 1024);
        int num = (int)((downLoadBytes / (float)size) * 100);
        if (isFirstLoad)
        {
            loadingBgChang.NextBackGround(num);
        }
        // The percentage is only clamped and stored while loadingLabel exists. Without the label,
        // the simulated progress in Update never starts.
        if (loadingLabel != null)
        {
            //加载进度的计算问题
            if (num > _percent)
            {
                _percent = num;
            }
            else
            {
                num = (int)_percent;
                // The multiplication uses long so that a size times a percentage cannot overflow
                // int before the division.
                downLoadBytes = (int)((long)size * num / 100);
            }

            if (loadingProgress != null)
            {
                loadingProgress.sliderValue = num / 100f;
            }
            #region 进度条数字的显示
            //进度条数字
            if (_downLoadSpeed == 0)
            {
                loadingLabel.text = string.Format(I18nMessagesManager.gettext("{0}/{1}KB ({2}%)  正在计算时间"), downLoadBytes, size, num.ToString());
            }
            else
            {
                int remainBytes = size - downLoadBytes;
                remainBytes = remainBytes > 0 ? remainBytes : 0;
                // Remaining time is the remaining amount divided by the sampled speed, and at
                // least 1 second. For example, 9000 remaining at 60 per second gives 150 s, shown
                // as 2 minutes because of integer division.
                int remainSeconds = (int)(remainBytes / (float)_downLoadSpeed);
                remainSeconds = remainSeconds > 1 ? remainSeconds : 1;
                if (remainSeconds > 60)
                {
                    loadingLabel.text = string.Format(I18nMessagesManager.gettext("{0}/{1}KB ({2}%)  预计{3}分钟"), downLoadBytes, size, num.ToString(), remainSeconds / 60);
                }
                else
                {
                    loadingLabel.text = string.Format(I18nMessagesManager.gettext("{0}/{1}KB ({2}%)  预计{3}秒"), downLoadBytes, size, num.ToString(), remainSeconds);
                }
            }
            #endregion
        }
        #region 用户行为统计 下载速度计算
        _endDownLoadBytes = downLoadBytes;
        // IsInvoking keeps a single pending sample. Each five-second window measures only what
        // arrived during it, and the last reported value becomes the end point.
        if (!IsInvoking("CountByteBySecond"))
        {
            Invoke("CountByteBySecond", 5);
        }
        #endregion
    }
    #region 用户行为统计
    /// <summary>
    /// 5秒统计1次
    /// </summary>
    void CountByteBySecond()
    {
        // Multiplying by 0.2 turns a five-second delta into a per-second rate. For example, 1000
        // to 6000 gives 1000.
        _downLoadSpeed = (int)(((_endDownLoadBytes - _beginDownLoadBytes) * 0.2f));
        _beginDownLoadBytes = _endDownLoadBytes;
        Debug.Log("_downLoadSpeed : " + _downLoadSpeed);
    }
    #endregion

    /// <summary>
    /// 加载资源完成
    /// </summary>
    void LoadAssetFinish()
    {
        GameDebuger.Log("LoadAssetFinish");
        if (!ServiceProviderManager.HasSP())
        {
            loadingBgChang.ShowStartBG();
        }


        // tipsGroup is used here before the null check below, so a missing reference fails at this
        // point.
        LoadingTips loadingTips = tipsGroup.transform.GetComponent<LoadingTips>();
        if (loadingTips != null)
        {
            loadingTips.StopLoadingTips();
        }

        if (tipsGroup != null)
        {
            tipsGroup.SetActive(false);
        }

        if (loadGroup != null)
        {
            loadGroup.SetActive(false);
        }

        if (initWord != null)
        {
            initWord.SetActive(false);
        }

        if (loadingLabel != null)
        {
            loadingLabel.gameObject.SetActive(false);
        }

        if (updateMessageLabel != null)
        {
            updateMessageLabel.gameObject.SetActive(false);
        }
        if (loadingProgress != null)
        {
            loadingProgress.gameObject.SetActive(false);
        }

        OnStartGame();
    }

    /// <summary>
    /// loadingPanel and loadingTipLabel are used without null checks and must be assigned in the
    /// inspector.
    /// </summary>
    private void ShowLoadingTip(string tip)
    {
        loadingPanel.SetActive(true);
        loadingTipLabel.text = tip;
    }

    private void CloseLoadingTip()
    {
        loadingPanel.SetActive(false);
    }

    /// <summary>
    /// 开始进入主场景
    /// </summary>
    public void OnStartGame()
    {
        // Entered once loading ends. It starts the fade at once, while the MapAreasDataController
        // check runs its callback separately.
        GameDebuger.Log("OnStartGame");
        
        //检查马甲包数据
        MapAreasDataController.Instance.Check(true, () =>
        {
            //初始化下载器
            AssetbundleManager.Instance.InitializeFreeDownloader();

            //判断是否显示离线资源下载按钮(有网才显示)
            AppUtils.JudgeShowOrHideDownBtnInMainUI();
        });
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("初始化游戏"));
        HideStartButton();
        // The scene switch happens in FadeOutFinish, after the fade completes.
        NGUIFadeInOut.FadeOut(FadeOutFinish);
    }

    /// <summary>
    /// 隐藏进入游戏按钮
    /// </summary>
    void HideStartButton()
    {
        //此处隐藏开始按钮
        startButtonGroup.SetActive(false);
        effectGameObject.SetActive(false);

        CloseLoadingTip();
    }

    /// <summary>
    /// 资源检查更新 
    /// </summary> 
    void StartUpdateAsset()
    {
        // The panel stays up until UpdateAssetsMessage or a later step closes it.
        ShowLoadingTip(I18nMessagesManager.gettext("检查资源更新，请稍候。。。"));
        //如果是加载本地资源的话，就直接进行进度条加载，跳过访问URL
        if (GameSetting.IsLoadLocalAssets())
        {
            // Local-asset mode skips the server check and the download entirely and goes straight
            // to the memory check and game start.
            JudgePhoneMemory();
        }
        else
        {
            // 检查版本 - 设置更新信息锁定最后的资源文件
            AssetbundleManager.Instance.Initialize(resDataVersion, UpdateAssetsMessage);
        }
    }

    /// <summary>
    /// 此处注意要调用在Start()中开始游戏的地方调用开始游戏按钮
    /// </summary>
    public void ShowStartGameBtn()      //开始游戏
    {
        // The opposite of HideStartButton: shows the start button group and its effect, and closes
        // the loading panel.
        startButtonGroup.SetActive(true);
        effectGameObject.SetActive(true);
        CloseLoadingTip();
    }

    /// <summary>
    /// Clears cached asset bundles through AssetbundleManager.
    /// </summary>
    public void OnCleanCache()
    {
        AssetbundleManager.Instance.CleanCache();
    }

    /// <summary>
    /// The asset manager is cleared and restarted and the common atlas is requested before the
    /// loading background is destroyed and "GameScene" loads asynchronously.
    /// </summary>
    private void FadeOutFinish()
    {
        Debug.Log("FadeOutFinish");

        AssetbundleManager.Instance.Clear();
        AssetbundleManager.Instance.BeginGame();
        AssetbundleManager.Instance.DownLoadCommonAtlas();

        loadingBgChang.DestroyIt();
        ResourceLoader.LoadLevelAsync("GameScene");//load主游戏的scene
    }

}
