using System.Collections.Generic;

/// <summary>
/// One map file (see MapLoader): where things stand on the map and how its cameras are set up.
/// </summary>
public class MapDataInfo
{
	public MapInfo mapInfo;

	public List<CameraConfigInfo> cameras = new List<CameraConfigInfo>();
}
