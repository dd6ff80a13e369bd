using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The walk grid of the current map and an A* search over it. MapInfo.grids (map file) holds one
/// character per cell, row after row from the map's (0, 0) corner: '0' is blocked, anything else
/// walkable. A row has width / gridSize cells (SceneMap of the scene); cell (c, r) covers x in
/// [c * gridSize, (c + 1) * gridSize) and z likewise. Without a grid every point is reachable in a
/// straight line.
/// </summary>
public class MapWalkGrid
{
	/// <summary>Ground points (y of the start) from "from" to "to", "to" last; the nearest reachable cell's centre when "to" is blocked off.</summary>
	public static List<Vector3> FindPath(Vector3 from, Vector3 to)
	{
		List<Vector3> path = new List<Vector3>();
		WorldModel model = WorldManager.Instance.getWorldModel();
		MapInfo info = model == null ? null : model.GetMapInfo();
		com.obrevel.xy.modules.scene.data.SceneMap map = model == null ? null : model.GetSceneDto().sceneMap;
		if (info == null || string.IsNullOrEmpty(info.grids) || map == null || map.gridSize <= 0 || map.width < map.gridSize)
		{
			path.Add(to);
			return path;
		}
		float size = map.gridSize;
		int cols = map.width / map.gridSize;
		int rows = info.grids.Length / cols;
		int start = Cell(from, size, cols, rows), goal = Cell(to, size, cols, rows);
		Dictionary<int, int> came = new Dictionary<int, int>();
		Dictionary<int, float> cost = new Dictionary<int, float>();
		List<int> open = new List<int>();
		cost[start] = 0;
		open.Add(start);
		int best = start;
		while (open.Count > 0)
		{
			int cur = open[0];
			foreach (int n in open)
			{
				if (cost[n] + Dist(n, goal, cols) < cost[cur] + Dist(cur, goal, cols))
				{
					cur = n;
				}
			}
			open.Remove(cur);
			if (Dist(cur, goal, cols) < Dist(best, goal, cols))
			{
				best = cur;
			}
			if (cur == goal)
			{
				break;
			}
			for (int dc = -1; dc <= 1; dc++)
			{
				for (int dr = -1; dr <= 1; dr++)
				{
					int c = cur % cols + dc, r = cur / cols + dr;
					if ((dc == 0 && dr == 0) || c < 0 || r < 0 || c >= cols || r >= rows || info.grids[r * cols + c] == '0')
					{
						continue;
					}
					// a diagonal step cuts no corner: both cells beside it must be walkable
					if (dc != 0 && dr != 0 && (info.grids[(cur / cols) * cols + c] == '0' || info.grids[r * cols + cur % cols] == '0'))
					{
						continue;
					}
					int next = r * cols + c;
					float g = cost[cur] + Dist(cur, next, cols);
					float old;
					if (!cost.TryGetValue(next, out old) || g < old)
					{
						cost[next] = g;
						came[next] = cur;
						if (!open.Contains(next))
						{
							open.Add(next);
						}
					}
				}
			}
		}
		for (int cell = best; cell != start; cell = came[cell])
		{
			path.Insert(0, new Vector3((cell % cols + 0.5f) * size, from.y, (cell / cols + 0.5f) * size));
		}
		if (best == goal)
		{
			if (path.Count > 0)
			{
				path.RemoveAt(path.Count - 1);
			}
			path.Add(to);
		}
		else if (path.Count == 0)
		{
			path.Add(from);
		}
		return path;
	}

	private static int Cell(Vector3 p, float size, int cols, int rows)
	{
		int c = Mathf.Clamp((int)(p.x / size), 0, cols - 1);
		int r = Mathf.Clamp((int)(p.z / size), 0, rows - 1);
		return r * cols + c;
	}

	private static float Dist(int a, int b, int cols)
	{
		float dc = a % cols - b % cols, dr = a / cols - b / cols;
		return Mathf.Sqrt(dc * dc + dr * dr);
	}
}
