/// <summary>
/// Binds the Android Java class; account management calls the SDK's userCenter, and exit calls
/// exit.
/// </summary>
public class SamsungGameSdk : BaseIGameSdk
{
		public SamsungGameSdk ()
		{
				
				SDK_JAVA_CLASS = "com.obrevel.unity3d.samsung.SamsungSdk";
		}
		
		public override void accountManager ()
		{
				callSdkApi("userCenter",new object[]{});
		}
		
		public override void exit ()
		{
				callSdkApi("exit",new object[]{});
		}
}
