/*
 * A SceneDto extended with the maze's expiry time and delay count and its current and total
 * layers.
 */
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.scene.dto;


namespace com.obrevel.xy.modules.maze.dto
{
	public class MazeSceneDto:SceneDto
	{
		public long expireAt; //迷宫失效时间（ms）
		public int delayTimes; //已延长时间次数
		public int currentLayer;  //当前层数
		public int maxLayer;     //迷宫总层数
		

	}
}
