/*
 * Journal entry with index, title, type, param, content lines, chapter id and plotId. The
 * JournalTypesEnum constants number unknown, grade, mission, plot, talk and scene from 0 to 5.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	public class Journal
	{
		public const int JournalTypesEnum_Unknown = 0;
		public const int JournalTypesEnum_Grade = 1;
		public const int JournalTypesEnum_Mission = 2;
		public const int JournalTypesEnum_Plot = 3;
		public const int JournalTypesEnum_Talk = 4;
		public const int JournalTypesEnum_Scene = 5;

		public int id;
		public int index;
		public String title;
		public int type;
		public int param;
		public List<String> content;
		public int chapterId;

		/// <summary>
		/// 关联日志GUID 联系到情节面板的GUID
		/// </summary>
		public int plotId;
	}
}
