/*
 * Enumerates two dialog presentation modes with explicit values 0 and 1.
 */
namespace NativeDialogModes
{
    //对话框模式
    public enum eModes
    {
        WEBVIEW_DIALOG_MODE = 0,
        FAST_APP_SWITCH_SHARE_DIALOG = 1
    }
}
