using System.Collections.Generic;

/// <summary>
/// Reads map files, "ConfigFiles/Map/{mapId}" in the format GameStoryUtility reads: a MapDataInfo,
/// {"mapInfo": {"id": 1001, "rotationY": 0, "grids": "...", "npc": [...]}, "cameras": [...]}.
/// A map is read once and then served from memory.
/// </summary>
public class MapLoader
{
	private static readonly MapLoader instance = new MapLoader();
	public static MapLoader Instance { get { return instance; } }

	private Dictionary<int, MapDataInfo> _maps = new Dictionary<int, MapDataInfo>();

	/// <summary>The map's data; a map without a file gets an empty one (no npcs, no cameras).</summary>
	public MapDataInfo loadData(int mapId)
	{
		MapDataInfo data;
		if (_maps.TryGetValue(mapId, out data))
		{
			return data;
		}
		string path = "ConfigFiles/Map/" + mapId;
		if (ResourceLoader.IsAssetExist(path, "bytes", false, true))
		{
			data = GameStoryUtility.LoadGameStory(path, typeof(MapDataInfo)) as MapDataInfo;
		}
		if (data == null)
		{
			data = new MapDataInfo();
		}
		if (data.mapInfo == null)
		{
			data.mapInfo = new MapInfo(mapId);
		}
		if (data.cameras == null)
		{
			data.cameras = new List<CameraConfigInfo>();
		}
		_maps[mapId] = data;
		return data;
	}
}
