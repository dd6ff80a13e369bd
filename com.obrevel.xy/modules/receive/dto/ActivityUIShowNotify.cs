/*
 * Carries one activity logicId, a code from the ActivityLogicEnum_ set.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.receive.data;

namespace com.obrevel.xy.modules.receive.dto
{
	public class ActivityUIShowNotify
	{
		public int logicId;
	}
}
