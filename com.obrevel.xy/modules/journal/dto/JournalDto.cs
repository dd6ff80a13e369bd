/*
 * A GeneralResponse holding a list of integer journal ids.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.journal.dto
{
	public class JournalDto:GeneralResponse
	{
		public List<int> journals;
	}
}
