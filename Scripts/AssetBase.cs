/// <summary>
/// One loaded asset handed to the asynchronous load callbacks; asset is null when the load failed.
/// </summary>
public class AssetBase
{
	public string path;
	public UnityEngine.Object asset;

	/// <summary>The asset as a prefab (null when it is no GameObject).</summary>
	public UnityEngine.GameObject assetGameObject
	{
		get { return asset as UnityEngine.GameObject; }
	}

	public AssetBase(string path, UnityEngine.Object asset)
	{
		this.path = path;
		this.asset = asset;
	}
}
