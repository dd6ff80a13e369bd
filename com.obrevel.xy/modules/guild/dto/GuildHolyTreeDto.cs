/*
 * A GeneralResponse with a guild's tree state and counts for one player; the GuildHolyTree config
 * is fetched lazily by treeGrade.
 */
using System;

using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.guild.data;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildHolyTreeDto:GeneralResponse
	{
		public String guildId;
		public String playerId;
		public int treeGrade;
		public int currMaturity;
		public int fruitCount;
		public int waterCount;
		public int playerMaturity;
		
		private GuildHolyTree _treeId;
		public GuildHolyTree treeId {
			set { this._treeId= value;}
			// The lookup key is treeGrade. A cached value wins, and a null result is fetched again
			// on the next read.
			get {
				if (_treeId != null) {
					return _treeId;
				}
				_treeId = DataCache.getDtoByCls<GuildHolyTree>(treeGrade);
				return _treeId;
			} 
		}
	}
}
