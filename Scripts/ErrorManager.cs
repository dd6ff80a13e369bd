/// <summary>
/// Reports an error of the asset and package updates to the player: the message is logged and
/// shown in a message box whose OK runs callBack (for instance a retry).
/// </summary>
public class ErrorManager
{
	public static void LogError(ErrorType type, string message, WindowManager.CallBackOkHandler callBack)
	{
		GameDebuger.Log("[" + type + "] " + message, true);
		WindowManager.showMessageBox(I18nMessagesManager.gettext("网络或存储出现错误，请检查后重试") + " (" + (int)type + ")", callBack);
	}
}
