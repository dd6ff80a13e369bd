/// <summary>
/// Tells which asset names belong to assets still missing on disk (and so worth fetching in the
/// background).
/// </summary>
public class CollectMissingAssetsFilter
{
	private readonly AssetsConfig _config;
	private readonly AssetsExistMsg _existMsg;

	public CollectMissingAssetsFilter(AssetsConfig config, AssetsExistMsg existMsg)
	{
		_config = config;
		_existMsg = existMsg;
	}

	/// <summary>The reference id of the asset when it is missing; null otherwise.</summary>
	public string Filter(string assetName)
	{
		string refId = AssetPathReferenceManager.Instance.GetAssetPathRefId(assetName);
		if (refId == null && _config.localAssetbundleVersionData.scenes.ContainsKey(assetName))
		{
			refId = AssetPathReferenceManager.Instance.GetAssetPathRefId(_config.localAssetbundleVersionData.scenes[assetName]);
		}
		return CheckRefIdValid(refId) ? refId : null;
	}

	public bool CheckRefIdValid(string refId)
	{
		return !string.IsNullOrEmpty(refId) && _existMsg != null && _existMsg.missingMessage.missingAssets.ContainsKey(refId);
	}
}
