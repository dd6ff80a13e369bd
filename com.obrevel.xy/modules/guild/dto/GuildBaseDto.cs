/*
 * Base guild summary that GuildDto extends: ids and names for the guild and its boss, grade, rank,
 * capacity, assets, notice and scene id.
 */
using System;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildBaseDto:GeneralResponse
	{
		public String guildId;
		public String guildName;
		public int grade;
		public int rank;
		public String bossId;
		public String bossNickName;
		public int capacity;
		public int assets;
		public String notice;
		public int guildSceneId;
	}
}
