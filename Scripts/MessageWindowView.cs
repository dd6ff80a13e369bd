/*
 * Shows a message popup. Open stores the window object and an optional OK callback and sets the
 * message text. Closing destroys that object, and OK runs the callback after that.
 */
using UnityEngine;

public class MessageWindowView : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel infoLabel;
    public UILabel okLabel;

    GameObject _view;
    WindowManager.CallBackOkHandler _callBack;

    void Start()
    {

    }
    void Update()
    {

    }

    public void Open(GameObject view, string msg, WindowManager.CallBackOkHandler callBack)
    {
        _view = view;
        _callBack = callBack;
        infoLabel.text = msg;
    }

    // 关闭按钮
    public void OnCloseBtn()
    {
        Destroy(_view);
    }

    // 确认按钮
    public void OnOkBtn()
    {
        // Unity waits until the end of the frame to destroy the object, so the callback below
        // still runs.
        OnCloseBtn();
        if (_callBack != null)
        {
            _callBack();
        }
    }
}
