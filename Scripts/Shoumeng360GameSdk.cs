/// <summary>
/// Binds the Android Java class and maps exit to the SDK's exit call.
/// </summary>
public class Shoumeng360GameSdk : BaseIGameSdk
{
		public Shoumeng360GameSdk ()
		{

				SDK_JAVA_CLASS = "com.obrevel.unity3d.sm360.Sm360Sdk";
		}		
		
		public override void exit ()
		{

				
				callSdkApi("exit",new object[]{});			
		}
}
