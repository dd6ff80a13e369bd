/*
 * Maze type config with a name, string prefixes, map ids and a boss map id.
 */
using System;
using System.Collections.Generic;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.maze.data
{

	public class MazeTypeData
	{
		public int id;
		public string name;
		public List<String> prefix;
		public List<int> mapIds;
		public int bossMapId;

	}
}
