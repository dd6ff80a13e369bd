using UnityEngine;

/// <summary>
/// Controller of the confirm windows that WindowManager opens (plain, with a check box, with a
/// scrolled text, and the round notice window). The buttons call OnOkBtn, OnCancelBtn and
/// OnCloseBtn. Every button first reports to the close callback given by WindowManager, which
/// takes the window away, and then calls the caller's handler.
/// </summary>
public class WindowConfirmView : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel infoLabel;
    public UILabel okLabel;
    public UILabel cancelLabel;
    public UILabel checkBoxLabel;
    public UICheckbox checkBox;
    public GameObject cancelButton;
    public GameObject closeButton;

    WindowManager.CallBackOkHandler _callBack;
    WindowManager.CallBackCanelHandler _callBackCanel;
    WindowManager.CallBackIsChecked _callBackIsChecked;
    System.Action _closeCallBack;
    System.Action _removeWindow;

    /// <summary>
    /// A null or empty cancel label hides the cancel button, a null or empty check box label hides
    /// the check box. removeWindow takes the window away; closeCallBack is the caller's handler of
    /// the close button.
    /// </summary>
    public void Open(string title, string msg, string btnOkLabel, WindowManager.CallBackOkHandler callBack,
                     string btnCancelLabel, WindowManager.CallBackCanelHandler callBackCanel, bool showCloseBtn,
                     System.Action closeCallBack, string checkLabel, WindowManager.CallBackIsChecked callBackIsChecked,
                     System.Action removeWindow)
    {
        _callBack = callBack;
        _callBackCanel = callBackCanel;
        _closeCallBack = closeCallBack;
        _callBackIsChecked = callBackIsChecked;
        _removeWindow = removeWindow;

        SetText(titleLabel, title);
        SetText(infoLabel, msg);
        SetText(okLabel, btnOkLabel);
        SetText(cancelLabel, btnCancelLabel);
        if (cancelButton != null)
        {
            cancelButton.SetActive(!string.IsNullOrEmpty(btnCancelLabel));
        }
        if (closeButton != null)
        {
            closeButton.SetActive(showCloseBtn);
        }
        SetText(checkBoxLabel, checkLabel);
        if (checkBox != null)
        {
            checkBox.gameObject.SetActive(!string.IsNullOrEmpty(checkLabel));
            checkBox.isChecked = false;
        }
    }

    public void OnOkBtn()
    {
        // The check box state is handed over before the ok handler runs, so the handler sees it.
        if (_callBackIsChecked != null && checkBox != null && checkBox.gameObject.activeSelf)
        {
            _callBackIsChecked(checkBox.isChecked);
        }
        Remove();
        if (_callBack != null)
        {
            _callBack();
        }
    }

    public void OnCancelBtn()
    {
        Remove();
        if (_callBackCanel != null)
        {
            _callBackCanel();
        }
    }

    public void OnCloseBtn()
    {
        Remove();
        if (_closeCallBack != null)
        {
            _closeCallBack();
        }
    }

    private void Remove()
    {
        if (_removeWindow != null)
        {
            System.Action remove = _removeWindow;
            _removeWindow = null;
            remove();
        }
    }

    private static void SetText(UILabel label, string text)
    {
        if (label != null)
        {
            label.text = text == null ? string.Empty : text;
        }
    }
}
