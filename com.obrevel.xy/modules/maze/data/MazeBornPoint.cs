/*
 * Maze point config: id, a type from PointType_* (0 to 4), map id, x, y, radius and shotId.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.maze.data
{
	public class MazeBornPoint
	{
		
		public const int PointType_UNKNOW = 0;
		public const int PointType_BORN = 1;
		public const int PointType_TELEPORTER = 2;
		public const int PointType_BOX = 3;
		public const int PointType_MONSTER = 4;
		
		public int id;
		public int type;
		public int mapId;
		public int x;
		public int y;
		public int radius;
		public int shotId;//关联的寻路点
		

	}
}
