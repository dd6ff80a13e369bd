/// <summary>
/// Binds the Android Java class and maps login, widget and exit onto named SDK calls. Login passes
/// ServerManager.gservice, exit passes true, and logout does nothing.
/// </summary>
public class Qihu360GameSdk : BaseIGameSdk
{
		public Qihu360GameSdk ()
		{
				SDK_JAVA_CLASS = "com.obrevel.unity3d.qihu360.Qh360Sdk";
		}
		
		public override void login ()
		{
				callSdkApi("login",new object[]{ServerManager.gservice});
		}
		
		public override void logout ()
		{

		}
		public override void showWidget()
		{
			callSdkApi("showWidget",new object[]{});
		}
		public override void exit()
		{
			callSdkApi("sdkQuit",new object[]{true});
		}
}
