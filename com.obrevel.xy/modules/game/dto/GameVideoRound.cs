/*
 * One round of a video: its count, an over flag, the winner's id if there is one, and the list of
 * actions in that round.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 战报中的一个回合
	 */

    public class GameVideoRound : GeneralResponse
   {
	    public int count; //回合数
	    public bool over; //回合是否是决定性结束回合。
	    public string winId; //当回合结束有些有胜负结果，则胜方Id标记
        public List<GameVideoAction> actions; //多个回合动作
        public GameVideoRound()
	    {
        }
    }
}
