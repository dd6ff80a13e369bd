/*
 * A GeneralResponse holding an id string and a lastAutoGameTimes integer count.
 */
using System;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.gameonhook.dto
{
	public class PlayerGameOnHookDto : GeneralResponse
	{
		public String id;
		public int lastAutoGameTimes;
		
	}
}
