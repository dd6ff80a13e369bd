/// <summary>
/// Maps the BaseIGameSdk widget, account-manager and exit operations onto named API calls through
/// the inherited callSdkApi, against the class set in SDK_JAVA_CLASS.
/// </summary>
public class AnZhiGameSdk : BaseIGameSdk
{
	public AnZhiGameSdk()
	{
		this.SDK_JAVA_CLASS = "com.obrevel.unity3d.anzhi.AnzhiSdk";
	}
	public override void showWidget()
	{
		this.callSdkApi("showWidget", new object[0]);
	}
	public override void hideWidget()
	{
		this.callSdkApi("hideWidget", new object[0]);
	}
	public override void accountManager()
	{
		this.callSdkApi("showUserCenter", new object[0]);
	}
	public override void exit()
	{
		this.callSdkApi("exit", new object[0]);
	}
}
