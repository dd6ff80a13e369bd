/*
 * Brief player summary with id, nickname, grade, gender and charm, used in ActivityPlayerRankDto.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto
{
	public class ShortXYPlayerDto : cn.gecko.broadcast.GeneralResponse
	{
		public string id;

		public string nickname;

		public int grade;

		public int gender;

		public int charm;
	}
}
