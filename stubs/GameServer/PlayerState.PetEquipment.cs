// Stand-in for the game server's player records (not the real server): a piece of equipment a pet took off goes back to
// the bag as it is (its uniqueId and state kept).
using cn.gecko.player.msg;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Puts the stack in slot index (or, when index is below 0 or taken, the first free slot); the notify of
		/// the changed stack (into when given).</summary>
		public PackItemNotify BagPutAt(int index, PackItemDto stack, int traceTypeId, PackItemNotify into)
		{
			PackItemNotify notify = into ?? NewNotify(traceTypeId);
			stack.index = index >= 0 && BagAt(index) == null ? index : FreeSlot();
			bag.Add(stack);
			Changed(notify, stack);
			return notify;
		}
	}
}
