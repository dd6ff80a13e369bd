using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Opens the common pop-up windows (message box, confirm windows, check box and timer windows)
/// over the UI layer. Each window is a prefab under Prefabs/window/ and gets a handle id (from 1
/// up; 0 and -1 mean none to the callers) by which it can be closed. A window is taken away by
/// its own buttons or by the Close calls here; TOP_LEVEL windows stand in front of NORMAL_LEVEL
/// ones and outlive CloseAllTheConfirmViewExceptTopLevel.
/// </summary>
public class WindowManager
{
    public enum WINDOW_LEVEL
    {
        NORMAL_LEVEL = 0,
        TOP_LEVEL = 1
    }

    public delegate void CallBackOkHandler();
    public delegate void CallBackCanelHandler();
    public delegate void CallBackIsChecked(bool isChecked);
    public delegate void CallBackIsChecked_2(bool isChecked);

    /// <summary>
    /// Set when the scripts run inside an editor tool (preview scene) instead of the game.
    /// </summary>
    public static bool isToolUse = false;

    private const string PATH = "Prefabs/window/";
    private const string MESSAGE_WINDOW = PATH + "MessageWindow";
    private const string CONFIRM_WINDOW = PATH + "ConfirmWindow";
    private const string CONFIRM_SCROLL_WINDOW = PATH + "ConfirmScrollViewWindow";
    private const string ROUND_WINDOW = PATH + "RoundWindow";
    private const string TIMER_WINDOW = PATH + "TimerWindow";
    private const string SINGLE_GOLD_WINDOW = PATH + "SingleGoldWindow";
    private const string TWO_CHECKBOX_WINDOW = PATH + "TwoCheckBoxWindow";

    private const float NORMAL_Z = -1000f;
    private const float TOP_Z = -1500f;
    private const float STEP_Z = -10f;

    private class WindowInfo
    {
        public GameObject view;
        public WINDOW_LEVEL level;
    }

    private static int _lastId = 0;
    private static Dictionary<int, WindowInfo> _windows = new Dictionary<int, WindowInfo>();

    #region message box
    /// <summary>
    /// A message with one OK button; OK closes the box and then calls callBack.
    /// </summary>
    public static int showMessageBox(string msg, CallBackOkHandler callBack = null, bool showCloseBtn = false, WINDOW_LEVEL level = WINDOW_LEVEL.NORMAL_LEVEL)
    {
        int id;
        MessageWindowView view = OpenView<MessageWindowView>(MESSAGE_WINDOW, level, out id);
        if (view == null)
        {
            return 0;
        }
        GameObject root = _windows[id].view;
        Transform closeBtn = root.transform.FindChild("CloseButton");
        if (closeBtn != null)
        {
            closeBtn.gameObject.SetActive(showCloseBtn);
        }
        view.Open(root, msg, callBack);
        return id;
    }

    /// <summary>
    /// A help text in the round window, closed by its close button.
    /// </summary>
    public static int showHelpBox(string content)
    {
        return openRoundWindowUserDefault(I18nMessagesManager.gettext("帮助"), content);
    }
    #endregion

    #region confirm windows
    public static int openConfirmWindowUserDefault(string msg, string btnOkLabel, CallBackOkHandler callBack,
        string btnCancelLabel = null, CallBackCanelHandler callBackCanel = null,
        WINDOW_LEVEL level = WINDOW_LEVEL.NORMAL_LEVEL, bool showCloseBtn = false, System.Action closeCallBack = null)
    {
        return openConfirmWindowUserDefault(string.Empty, msg, btnOkLabel, callBack, btnCancelLabel, callBackCanel, level, showCloseBtn, closeCallBack);
    }

    public static int openConfirmWindowUserDefault(string title, string msg, string btnOkLabel, CallBackOkHandler callBack,
        string btnCancelLabel = null, CallBackCanelHandler callBackCanel = null,
        WINDOW_LEVEL level = WINDOW_LEVEL.NORMAL_LEVEL, bool showCloseBtn = false, System.Action closeCallBack = null)
    {
        return OpenConfirm(CONFIRM_WINDOW, title, msg, btnOkLabel, callBack, btnCancelLabel, callBackCanel, level, showCloseBtn, closeCallBack, null, null);
    }

    /// <summary>
    /// Confirm window with the default OK and cancel labels.
    /// </summary>
    public static int openConfirmWindow(string title, string msg, CallBackOkHandler callBack, CallBackCanelHandler callBackCanel,
        WINDOW_LEVEL level = WINDOW_LEVEL.NORMAL_LEVEL)
    {
        return OpenConfirm(CONFIRM_WINDOW, title, msg, I18nMessagesManager.gettext("确定"), callBack, I18nMessagesManager.gettext("取消"), callBackCanel,
            level, false, null, null, null);
    }

    /// <summary>
    /// Confirm window whose text scrolls, for long texts.
    /// </summary>
    public static int openConfirmWindowScrollView(string title, string msg, string btnOkLabel, CallBackOkHandler callBack,
        string btnCancelLabel = null, CallBackCanelHandler callBackCanel = null, WINDOW_LEVEL level = WINDOW_LEVEL.NORMAL_LEVEL)
    {
        return OpenConfirm(CONFIRM_SCROLL_WINDOW, title, msg, btnOkLabel, callBack, btnCancelLabel, callBackCanel, level, false, null, null, null);
    }

    /// <summary>
    /// Confirm window with a check box (e.g. "do not ask again"); the box state is handed to
    /// callBackIsChecked when OK is pressed, before callBack.
    /// </summary>
    public static int openConfirmCheckBoxWindowUserDefault(string msg, string btnOkLabel, CallBackOkHandler callBack,
        string btnCancelLabel, CallBackCanelHandler callBackCanel, string checkBoxLabel, CallBackIsChecked callBackIsChecked,
        WINDOW_LEVEL level = WINDOW_LEVEL.NORMAL_LEVEL)
    {
        return OpenConfirm(CONFIRM_WINDOW, string.Empty, msg, btnOkLabel, callBack, btnCancelLabel, callBackCanel, level, false, null,
            checkBoxLabel, callBackIsChecked);
    }

    public static int openConfirmCheckBoxWindowUserDefault(string title, string msg, string btnOkLabel, CallBackOkHandler callBack,
        string btnCancelLabel, CallBackCanelHandler callBackCanel = null, string checkBoxLabel = null, CallBackIsChecked callBackIsChecked = null,
        WINDOW_LEVEL level = WINDOW_LEVEL.NORMAL_LEVEL)
    {
        return OpenConfirm(CONFIRM_WINDOW, title, msg, btnOkLabel, callBack, btnCancelLabel, callBackCanel, level, false, null,
            checkBoxLabel, callBackIsChecked);
    }

    /// <summary>
    /// Confirm window with two check boxes; their changes reach the two handlers at once.
    /// </summary>
    public static int OpenConfirmWithTwoCheckBoxWindowUserDefault(string title, string content, string btnOkLabel, CallBackOkHandler callBack,
        string checkBoxLabel_1, CallBackIsChecked callBackIsChecked, string checkBoxLabel_2, CallBackIsChecked_2 callBackIsChecked_2)
    {
        int id;
        WindowWithTwoCheckBoxView view = OpenView<WindowWithTwoCheckBoxView>(TWO_CHECKBOX_WINDOW, WINDOW_LEVEL.NORMAL_LEVEL, out id);
        if (view == null)
        {
            return 0;
        }
        view.SetData(title, content, btnOkLabel,
            delegate()
            {
                CloseViewByWindowHandleID(id);
                if (callBack != null)
                {
                    callBack();
                }
            },
            checkBoxLabel_1, callBackIsChecked, checkBoxLabel_2, callBackIsChecked_2,
            delegate()
            {
                CloseViewByWindowHandleID(id);
            });
        return id;
    }

    /// <summary>
    /// Round notice window with one button. closeOthers first takes away every other window of
    /// this level and below, for states that override all else (no storage, no network).
    /// </summary>
    public static int openRoundWindowUserDefault(string title, string msg, CallBackOkHandler callBack = null, string btnOkLabel = null,
        bool showCloseBtn = true, WINDOW_LEVEL level = WINDOW_LEVEL.NORMAL_LEVEL, bool closeOthers = false)
    {
        if (closeOthers)
        {
            CloseWindows(level);
        }
        return OpenConfirm(ROUND_WINDOW, title, msg, btnOkLabel, callBack, null, null, level, showCloseBtn, null, null, null);
    }

    /// <summary>
    /// Window paying gold: callBack gets the cost shown on the OK button.
    /// </summary>
    public static int openSingleGoldWindow(string msg, string btnOkLabel, int btnOkCost, System.Action<int> callBack,
        string btnCancelLabel, System.Action callBackCanel = null)
    {
        int id;
        WindowSingleGoldView view = OpenView<WindowSingleGoldView>(SINGLE_GOLD_WINDOW, WINDOW_LEVEL.NORMAL_LEVEL, out id);
        if (view == null)
        {
            return 0;
        }
        view.Open(_windows[id].view, msg, btnOkLabel, btnOkCost, callBack, btnCancelLabel, callBackCanel,
            delegate(bool onlyClosed)
            {
                CloseViewByWindowHandleID(id);
            });
        return id;
    }

    /// <summary>
    /// Window counting remainTime seconds down. When they run out timeOutTip is shown and
    /// closeCallBack gets 0; cancel hands it the seconds left. Closing it by its handle calls
    /// nothing.
    /// </summary>
    public static int openTimerWindowUserDefault(int remainTime, string msg, string timeOutTip, string btnOkLabel, CallBackOkHandler callBack,
        string btnCancelLabel, System.Action<int> closeCallBack, WINDOW_LEVEL level = WINDOW_LEVEL.NORMAL_LEVEL)
    {
        int id;
        WindowTimerView view = OpenView<WindowTimerView>(TIMER_WINDOW, level, out id);
        if (view == null)
        {
            return 0;
        }
        view.Open(remainTime, msg, timeOutTip, btnOkLabel, callBack, btnCancelLabel, closeCallBack,
            delegate()
            {
                CloseViewByWindowHandleID(id);
            });
        return id;
    }
    #endregion

    #region close
    public static void CloseViewByWindowHandleID(int windowId)
    {
        WindowInfo info;
        if (_windows.TryGetValue(windowId, out info))
        {
            _windows.Remove(windowId);
            if (info.view != null)
            {
                GameObject.Destroy(info.view);
            }
        }
    }

    public static void ClostAllTheConfirmView()
    {
        CloseWindows(WINDOW_LEVEL.TOP_LEVEL);
    }

    public static void CloseAllTheConfirmViewExceptTopLevel()
    {
        CloseWindows(WINDOW_LEVEL.NORMAL_LEVEL);
    }

    // Closes every window whose level is at most maxLevel.
    private static void CloseWindows(WINDOW_LEVEL maxLevel)
    {
        List<int> ids = new List<int>();
        foreach (KeyValuePair<int, WindowInfo> pair in _windows)
        {
            if (pair.Value.level <= maxLevel)
            {
                ids.Add(pair.Key);
            }
        }
        foreach (int id in ids)
        {
            CloseViewByWindowHandleID(id);
        }
    }
    #endregion

    private static int OpenConfirm(string prefabName, string title, string msg, string btnOkLabel, CallBackOkHandler callBack,
        string btnCancelLabel, CallBackCanelHandler callBackCanel, WINDOW_LEVEL level, bool showCloseBtn, System.Action closeCallBack,
        string checkBoxLabel, CallBackIsChecked callBackIsChecked)
    {
        int id;
        WindowConfirmView view = OpenView<WindowConfirmView>(prefabName, level, out id);
        if (view == null)
        {
            return 0;
        }
        view.Open(title, msg, btnOkLabel, callBack, btnCancelLabel, callBackCanel, showCloseBtn,
            closeCallBack, checkBoxLabel, callBackIsChecked,
            delegate()
            {
                CloseViewByWindowHandleID(id);
            });
        return id;
    }

    /// <summary>
    /// Puts a copy of the window prefab on the UI layer, in front of the windows already open, and
    /// gives its controller T; none (and no window) when the prefab holds no T.
    /// </summary>
    private static T OpenView<T>(string prefabName, WINDOW_LEVEL level, out int id) where T : Component
    {
        id = 0;
        ForgetDestroyed();
        GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab(prefabName) as GameObject;
        if (prefab == null)
        {
            GameDebuger.Log("WindowManager: no prefab " + prefabName);
            return null;
        }
        float z = (level == WINDOW_LEVEL.TOP_LEVEL ? TOP_Z : NORMAL_Z) + _windows.Count * STEP_Z;
        GameObject view = Utility.AddChild(LayerManager.Instance.getUILayer(), prefab, 0, 0, z);
        if (view == null)
        {
            return null;
        }
        T controller = view.GetComponentInChildren<T>();
        if (controller == null)
        {
            GameDebuger.Log("WindowManager: no " + typeof(T).Name + " in " + prefabName);
            GameObject.Destroy(view);
            return null;
        }
        view.SetActive(true);
        id = ++_lastId;
        WindowInfo info = new WindowInfo();
        info.view = view;
        info.level = level;
        _windows.Add(id, info);
        return controller;
    }

    // A window may go by itself (the message box destroys its own view).
    private static void ForgetDestroyed()
    {
        List<int> gone = new List<int>();
        foreach (KeyValuePair<int, WindowInfo> pair in _windows)
        {
            if (pair.Value.view == null)
            {
                gone.Add(pair.Key);
            }
        }
        foreach (int id in gone)
        {
            _windows.Remove(id);
        }
    }
}
