/*
 * A GeneralResponse reporting a maze's expiry time and delay count, both also on MazeSceneDto.
 */
using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.maze.dto
{
	public class MazeDelayResultDto:GeneralResponse
	{
		public long expireAt; //迷宫失效时间（ms）
		public int delayTimes; //已延长时间次数
		
	}
}
