/*
 * Config row mapping a group id to its list of monster ids.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.maze.data
{
	public class MazeMonsterGroupData
	{
		public int id;
		public List<int> monsterIds;
	}
}
