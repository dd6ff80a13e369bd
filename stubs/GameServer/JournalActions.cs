// Stand-in for the game server's handlers of JournalService (the journal; not the real server).
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.journal.dto;
using com.obrevel.xy.modules.player.data;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterJournal()
		{
			_handlers["/journal/getJournals"] = GetJournals;
		}

		/// <summary>getJournals(): the Journal rows the role has opened: those of a grade it has reached.</summary>
		GeneralResponse GetJournals(Session session, List<object> args)
		{
			JournalDto dto = new JournalDto();
			dto.journals = new List<int>();
			foreach (Journal row in _tables.Rows<Journal>())
			{
				if (row.type == Journal.JournalTypesEnum_Grade && session.player.grade >= row.param) dto.journals.Add(row.id);
			}
			return dto;
		}
	}
}
