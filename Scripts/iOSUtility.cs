/*
 * Wraps native functions linked into the iOS player so C# code can start the login SDK, show and
 * close native views, log to Xcode and read memory and disk figures. Each public entry calls its
 * native function only when Application.platform is IPhonePlayer; on any other platform the call
 * does nothing and the numeric getters return 0. Login and CloseLoginView reach native code
 * through private helpers that make the same check. The transition enum is turned into the integer
 * that the native storyboard function takes.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// 模特效类型
/// </summary>
public enum NativeTransitionAnimation
{
    /// <summary>
    /// Members are numbered 0 to 3; ShowStoryboard subtracts 1 before passing the value to native
    /// code.
    /// </summary>
    None = 0,
    OpeningCurtain,
    UpperLeftToLowerRight,
    UpperRightToLowerLeft,
}

/// <summary>
/// iOS共用接口
/// </summary>
public class iOSUtility
{
    /// <summary>
    /// 初始化SDK
    /// </summary>
    public static void InitSdk(int debugMode,
        int screenOrientation,
        int cpId,
        int gameId,
        string gameName,
        string loginUrl)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _InitSdk(debugMode, screenOrientation, cpId, gameId, gameName, loginUrl);
        }
    }

    /// <summary>
    /// 登录
    /// </summary>
    public static void Login()
    {
        // No platform check here, since ShowViewControllerFromXib makes it.
        OpenLoginView();
    }

    /// <summary>
    /// 释放
    /// </summary>
    public static void Dispose()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _Dispose();
        }
    }

    /// <summary>
    /// 建议加上Log开关，
    /// </summary>
    public static void XCodeLog(string message)
    {
        // Messages reach the Xcode console only on an iPhone player; other platforms drop them.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _XcodeLog(message);
        }
    }

    /// <summary>
    /// 获取可用内存（M）
    /// </summary>
    public static uint GetFreeMemory()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return _GetFreeMemory();
        }
        // A return of 0 comes either from a non-iPhone platform or from the native value itself,
        // and callers cannot tell the two apart.
        return 0;
    }

    /// <summary>
    /// 获取内存总量
    /// </summary>
    public static uint GetTotalMemory()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return _GetTotalMemory();
        }
        return 0;
    }

    /// <summary>
    /// 磁盘总大小
    /// </summary>
    public static float GetTotalDiskSpaceInBytes()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return _GetTotalDiskSpaceInBytes();
        }
        return 0;
    }

    /// <summary>
    /// 可用磁盘
    /// </summary>
    public static float GetFreeDiskSpaceInBytes()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return _GetFreeDiskSpaceInBytes();
        }
        return 0;
    }

    /// <summary>
    /// 打开登录页面
    /// </summary>
    public static void OpenLoginView()
    {
        // The native side opens the view controller by this xib name.
        ShowViewControllerFromXib("PririviaLoginViewController");
    }

    /// <summary>
    /// 关闭登录页面
    /// </summary>
    public static void CloseLoginView()
    {
        // Closes the view opened from a xib; AppStoreCallbackMessage calls this after a login
        // result arrives.
        CloseXib();
    }

    /// <summary>
    /// Exclude iCloud backup for files, not directories.
    /// </summary>
    public static void ExcludeFromBackupUrl(string url)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _ExcludeFromBackupUrl(url);
        }
    }

    #region Native Method
    /// <summary>
    /// "__Internal" binds to functions statically linked into the iOS app binary, so these exist
    /// only in an iOS build; the platform checks keep other platforms from calling them.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _InitSdk(int debugMode,
        int screenOrientation,
        int cpId,
        int gameId,
        string gameName,
        string loginUrl);

    [DllImport("__Internal")]
    private static extern void _Dispose();

    [DllImport("__Internal")]
    private static extern void _ShowStoryboard(string storyboardName, int animation);

    [DllImport("__Internal")]
    private static extern void _CloseStoryboard();

    /// <summary>
    /// show viewcontroller with xib name
    /// </summary>
    /// <param name="xib"></param>
    [DllImport("__Internal")]
    private static extern void _ShowViewControllerFromXib(string xib);

    [DllImport("__Internal")]
    private static extern void _CloseXib();

    [DllImport("__Internal")]
    private static extern void _XcodeLog(string message);

    [DllImport("__Internal")]
    private static extern UInt32 _GetFreeMemory();

    [DllImport("__Internal")]
    private static extern UInt32 _GetTotalMemory();

    [DllImport("__Internal")]
    private static extern float _GetTotalDiskSpaceInBytes();

    [DllImport("__Internal")]
    private static extern float _GetFreeDiskSpaceInBytes();

    [DllImport("__Internal")]
    private static extern float _ExcludeFromBackupUrl(string url);
    #endregion

    #region Native UI
    /// <summary>
    /// show native storyboard
    /// </summary>
    private static void ShowStoryboard(string storyboardName, NativeTransitionAnimation animation = NativeTransitionAnimation.None)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Shifts the enum down by one: None (0) becomes -1, OpeningCurtain (1) becomes 0 and
            // UpperRightToLowerLeft (3) becomes 2.
            int animationValue = (int)animation - 1;
            _ShowStoryboard(storyboardName, animationValue);
        }
    }

    /// <summary>
    /// close native storyboard
    /// </summary>
    private static void CloseStoryboard()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _CloseStoryboard();
        }
    }

    /// <summary>
    /// show viewcontroller with xib name
    /// </summary>
    private static void ShowViewControllerFromXib(string xib)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _ShowViewControllerFromXib(xib);
        }
    }

    /// <summary>
    /// close xib viewcontroller
    /// </summary>
    private static void CloseXib()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _CloseXib();
        }
    }
    #endregion
 }
