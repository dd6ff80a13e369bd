/*
 * Runs a dialog with a title, content text, a confirm button and up to two optional checkboxes,
 * passing UI events on to callbacks set through SetData. Awake subscribes to the UICheckbox on
 * each label's parent and OnDestroy unsubscribes. Checkbox toggles therefore reach the callbacks
 * only while this component exists. The confirm and close buttons only run their callbacks, and
 * the dialog never closes itself.
 */
using System;
using UnityEngine;

public class WindowWithTwoCheckBoxView : MonoBehaviour
{
    public UILabel _titleLbl;
    public UILabel _contentLbl;
    public UILabel _sureBtnLbl;
    public UILabel _checkBoxLbl_1;
    public UILabel _checkBoxLbl_2;

    WindowManager.CallBackOkHandler _callBack;
    WindowManager.CallBackCanelHandler _callBackCanel;
    WindowManager.CallBackIsChecked _callBackIsChecked;
    WindowManager.CallBackIsChecked_2 _callBackIsChecked_2;
    System.Action _closeCallBack;
    void Awake()
    {
        // If the first label is missing, the second checkbox is not subscribed either. OnDestroy
        // follows the same order, so it removes exactly the handlers that were added.
        if (_checkBoxLbl_1 == null) return;
        _checkBoxLbl_1.transform.parent.GetComponent<UICheckbox>().onStateChange += OnStateChange_1;

        if (_checkBoxLbl_2 == null) return;
        _checkBoxLbl_2.transform.parent.GetComponent<UICheckbox>().onStateChange += OnStateChange_2;
    }
    void OnStateChange_1(bool b)
    {
        // Toggles that happen before SetData, or when no callback was given, are ignored.
        if (_callBackIsChecked != null) _callBackIsChecked(b);
    }
    void OnStateChange_2(bool b)
    {
        if (_callBackIsChecked_2 != null) _callBackIsChecked_2(b);
    }
    public void SetData(string title_,string content_,string sureBtn_= null ,
        WindowManager.CallBackOkHandler callBackOkHandler_=null,
        string checkBoxLbl_1 = null,WindowManager.CallBackIsChecked callBackCheckBox_1 = null,
        string checkBoxLbl_2 = null, WindowManager.CallBackIsChecked_2 callBackCheckBox_2 = null, System.Action closeCallBack=null)
    {
        _titleLbl.text = title_;
        _contentLbl.text = content_;
        _sureBtnLbl.text = sureBtn_;
        _checkBoxLbl_1.text = checkBoxLbl_1;
        _checkBoxLbl_2.text = checkBoxLbl_2;

        _callBack = callBackOkHandler_;
        _callBackIsChecked = callBackCheckBox_1;
        _callBackIsChecked_2 = callBackCheckBox_2;
        _closeCallBack = closeCallBack;
        // A null or empty label text hides that checkbox. For example, passing only checkBoxLbl_1
        // shows just the first box.
        _checkBoxLbl_1.gameObject.SetActive(!string.IsNullOrEmpty(checkBoxLbl_1));
        _checkBoxLbl_2.gameObject.SetActive(!string.IsNullOrEmpty(checkBoxLbl_2));
    }
  
    public void OnCloseBtn()
    {
        if (_closeCallBack!=null)
        {
            _closeCallBack();
        }
    }
    public void OnClickSureBtn()
    {
        if (_callBack!= null) _callBack();
    }
    void OnDestroy()
    {
        if (_checkBoxLbl_1 == null) return ;
        _checkBoxLbl_1.transform.parent.GetComponent<UICheckbox>().onStateChange -= OnStateChange_1;

        if (_checkBoxLbl_2 == null) return;
        _checkBoxLbl_2.transform.parent.GetComponent<UICheckbox>().onStateChange -= OnStateChange_2;
    }
}
