/*
 * Pairs a skill series id with a skill point count. skillSeries resolves the id to a SkillSeries
 * record from DataCache on first read.
 */
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.pet.dto
{
	public class SkillSeriesDto
	{
		public int skillSeriesId;
		public int skillPoint;

		private SkillSeries _skillSeries;
		public SkillSeries skillSeries {
			get {
				if (_skillSeries != null)
				{
					return _skillSeries;
				}
				_skillSeries = DataCache.getDtoByCls<SkillSeries>(skillSeriesId);
				return _skillSeries;
			}

			set {
				_skillSeries = value;
			}
		}
	}
}
