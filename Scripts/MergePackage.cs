using System.Collections.Generic;

/// <summary>
/// One merged package file on the resource server (packageName + ".pririvia") and the assets
/// wanted from it.
/// </summary>
public class MergePackage
{
	public string packageName;
	public List<AssetPackage> assetPackageList = new List<AssetPackage>();

	public MergePackage(string packageName)
	{
		this.packageName = packageName;
	}
}
