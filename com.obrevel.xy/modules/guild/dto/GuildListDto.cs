/*
 * A GeneralResponse holding one page of GuildDto entries with page count, total, page size, index
 * and offset.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildListDto:GeneralResponse
	{
		public List<GuildDto> list;
		public int pageCount;
		public int total;
		public int pageSize;
		public int pageIndex;
		public int offset;
	}
}
