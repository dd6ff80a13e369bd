/*
 * Notification carrying a list of integer journal ids in journalId.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.journal.dto
{
	public class JournalNotify
	{
		public List<int> journalId;
	}
}
