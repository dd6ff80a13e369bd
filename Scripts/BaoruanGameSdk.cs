/// <summary>
/// Points BaseIGameSdk at its Java class and makes logout do nothing.
/// </summary>
public class BaoruanGameSdk : BaseIGameSdk
{
	public BaoruanGameSdk()
	{
		this.SDK_JAVA_CLASS = "com.obrevel.unity3d.baoruan.BaoruanSdk";
	}
	public override void logout()
	{
	}
}
