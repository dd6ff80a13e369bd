/// <summary>
/// Names the Android Java class for the SDK bridge; logout does nothing.
/// </summary>
public class PipawGameSdk : BaseIGameSdk
{
		public PipawGameSdk ()
		{
				SDK_JAVA_CLASS = "com.obrevel.unity3d.pipaw.PipawNetSdk";
		}
		
		public override void logout ()
		{

		}
}
