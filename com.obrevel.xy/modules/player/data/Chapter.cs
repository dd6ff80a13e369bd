using System;

namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// Story chapter; type holds one of the ChapterType constants below, with 0 meaning unknown.
	/// </summary>
	public class Chapter
	{
		public int id;
	
		public String name;

		/// <summary>
		/// 种类类型：
		/// 1:章
		/// 2:其它（外传，番外）
		/// 3:回放
		/// </summary>
		public int type;

		/// <summary>
		/// 未知的种类
		/// </summary>
		public const int ChapterType_Unknown = 0;

		/// <summary>
		/// 章
		/// </summary>
		public const int ChapterType_Chapter = 1;

		/// <summary>
		/// 外转（外转，番外）
		/// </summary>
		public const int ChapterType_Other = 2;
		
		/// <summary>
		/// 回放
		/// </summary>
        public const int ChapterType_Playback = 3;
	}
}
