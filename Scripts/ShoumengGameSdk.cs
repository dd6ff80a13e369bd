/// <summary>
/// Binds the Android Java class; showWidget calls the SDK's showFloatBox, exit calls exit, and
/// logout does nothing.
/// </summary>
public class ShoumengGameSdk : BaseIGameSdk
{
		public ShoumengGameSdk ()
		{
				SDK_JAVA_CLASS = "com.obrevel.unity3d.shoumeng.ShoumengSdk";
		}
		
		public override void logout ()
		{

		}
		
		public override void showWidget ()
		{
				callSdkApi("showFloatBox",new object[]{});
		}
		
		public override void exit ()
		{
				callSdkApi("exit",new object[]{});
		}
		
}
