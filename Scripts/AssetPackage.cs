/// <summary>
/// An asset to fetch: its path (name) and its entry of the version list.
/// </summary>
public class AssetPackage
{
	public string name;
	public AssetPrefab assetPrefab;

	public AssetPackage(string name, AssetPrefab assetPrefab)
	{
		this.name = name;
		this.assetPrefab = assetPrefab;
	}
}
