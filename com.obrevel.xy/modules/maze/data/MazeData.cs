/*
 * Maze config: difficulty, duration, layer and monster count ranges, a boss group id and monster
 * group ids. MazeTypeData and the boss MazeMonsterGroupData are fetched lazily by mazeType and
 * bossGroupId and cached. A null result is fetched again on the next read.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;

namespace com.obrevel.xy.modules.maze.data
{
	public class MazeData
	{
		public int id;
		public int difficulty;
		public int duration;
		public int mazeType;
		public int minLayer;
		public int maxLayer;
		public int minMonsterCount;
		public int maxMonsterCount;
		public int bossGroupId;
		public List<int> monsterGroupIds;

		
		private MazeTypeData _mazeTypeInfo;
		private MazeMonsterGroupData _bossGroup;
		
		public MazeTypeData mazeTypeInfo {
			set { this._mazeTypeInfo= value;}
			get {
				if (_mazeTypeInfo != null) {
					return _mazeTypeInfo;
				}
				_mazeTypeInfo = DataCache.getDtoByCls<MazeTypeData>(mazeType);
				return _mazeTypeInfo;
			} 
		}
		
		public MazeMonsterGroupData bossGroup {
			set { this._bossGroup= value;}
			get {
				if (_bossGroup != null) {
					return _bossGroup;
				}
				_bossGroup = DataCache.getDtoByCls<MazeMonsterGroupData>(bossGroupId);
				return _bossGroup;
			} 
		}
		
	}
}
