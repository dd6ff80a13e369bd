/*
 * Describes one talent and its grade by ids. Each id is resolved to a Talent or TalentGrade record
 * from DataCache on its first read.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerTalentBodyDto : cn.gecko.broadcast.GeneralResponse
	{
		public int id;

		public int gradeId;

		private com.obrevel.xy.modules.player.data.Talent _talent;

		private com.obrevel.xy.modules.player.data.TalentGrade _grade;

		public com.obrevel.xy.modules.player.data.Talent talent
		{
			get
			{
				if (_talent != null)
				{
					return _talent;
				}
				// Each property keeps its own cache, so talent and grade are looked up
				// independently. A null result is not stored and is fetched again next time.
				_talent = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.Talent>(id);
				return _talent;
			}
			set
			{
				_talent = value;
			}
		}

		public com.obrevel.xy.modules.player.data.TalentGrade grade
		{
			get
			{
				if (_grade != null)
				{
					return _grade;
				}
				_grade = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.TalentGrade>(gradeId);
				return _grade;
			}
			set
			{
				_grade = value;
			}
		}
	}
}
