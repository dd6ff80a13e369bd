/*
 * Drives a confirmation window that shows a gold cost. Open activates the given object, fills in
 * the message, button texts and cost, and stores three optional callbacks. Each button first
 * reports through the close callback, which gets true only from the close button. OK or Cancel
 * then runs its own callback. This component never hides or destroys the window itself.
 */
using UnityEngine;
using System;

public class WindowSingleGoldView : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel infoLabel;
    public UILabel okLabel;
    public UILabel okCostLabel;
    public UILabel cancelLabel;

    GameObject _view;
    System.Action<int> _callBack;
    System.Action _callBackCanel;
    System.Action<bool> _closeCallBack;

    void Start()
    {

    }
    void Update()
    {

    }

    public void Open( GameObject view, string msg, string btnOKLabel, int btnOKCost,
                      System.Action<int> callBack, string btnCancelLabel, System.Action callBackCanel, System.Action<bool> closeCallBack = null )
    {
        _view = view;
        _view.SetActive(true);
        _callBack = callBack;
        _callBackCanel = callBackCanel;
        _closeCallBack = closeCallBack;

        infoLabel.text = msg;
        okLabel.text = btnOKLabel;
        okCostLabel.text = btnOKCost.ToString();
        cancelLabel.text = btnCancelLabel;
    }

    public void OnCloseBtn()
    {
        CloseWindow( true );
    }

    public void OnOkBtn()
    {
        CloseWindow( false );
        if ( _callBack != null )
        {
            // The cost is read back from the label text, so it returns the int given to Open. For
            // example, 50 is shown as "50" and parses back to 50.
            _callBack(int.Parse( okCostLabel.text ));
        }
    }

    public void OnCancelBtn()
    {
        CloseWindow( false );
        if( _callBackCanel != null )
        {
            _callBackCanel();
        }
    }

    private void CloseWindow(bool onlyClosed)
    {
        if( _closeCallBack != null )
        {
            _closeCallBack(onlyClosed);
        }
    }
}
