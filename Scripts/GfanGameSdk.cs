/// <summary>
/// Only names the Java class; every operation is inherited from BaseIGameSdk.
/// </summary>
public class GfanGameSdk : BaseIGameSdk
{
	public GfanGameSdk()
	{
		this.SDK_JAVA_CLASS = "tsjj.obrevel.com.gfan.GfanSdk";
	}
}
