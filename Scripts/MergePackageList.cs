using System.Collections.Generic;

/// <summary>
/// Groups the assets to fetch by the merged package that holds them, so each package is
/// downloaded once; the packages are then handed out one by one.
/// </summary>
public class MergePackageList
{
	private List<AssetPackage> _assets = new List<AssetPackage>();
	private List<MergePackage> _packages = new List<MergePackage>();
	private int _next = 0;

	public void AddUpdateAsset(string assetPath, AssetPrefab assetPrefab)
	{
		_assets.Add(new AssetPackage(assetPath, assetPrefab));
	}

	/// <summary>Builds the packages from the added assets; the number of packages.</summary>
	public int AnalyMessage()
	{
		Dictionary<string, MergePackage> byName = new Dictionary<string, MergePackage>();
		_packages.Clear();
		_next = 0;
		foreach (AssetPackage asset in _assets)
		{
			string name = asset.assetPrefab.package + asset.assetPrefab.packageNum;
			MergePackage package;
			if (!byName.TryGetValue(name, out package))
			{
				package = new MergePackage(name);
				byName.Add(name, package);
				_packages.Add(package);
			}
			package.assetPackageList.Add(asset);
		}
		return _packages.Count;
	}

	public bool IsEnd()
	{
		return _next >= _packages.Count;
	}

	public MergePackage NextPackage()
	{
		return IsEnd() ? null : _packages[_next++];
	}

	public void Dispose()
	{
		_assets.Clear();
		_packages.Clear();
		_next = 0;
	}
}
