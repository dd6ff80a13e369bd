/*
 * Response giving a cultivation id with current and maximum spiritual power. Its cultivation
 * property fetches the matching Cultivation row from DataCache on first read.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
	public class CultivationProperty : GeneralResponse
	{
		public int cultivationId;
		public int spiritualPower;
		public int maxSpiritualPower;

		private com.obrevel.xy.modules.pet.data.Cultivation _cultivation;
        /// <summary>
        /// 数据库配置的宠物修为数据
        /// </summary>
        public com.obrevel.xy.modules.pet.data.Cultivation cultivation
		{
			get
			{
				// Kept once found; a missing id is looked up again on each read.
				if (this._cultivation != null)
				{
					return this._cultivation;
				}

                this._cultivation = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Cultivation>(this.cultivationId);
                return this._cultivation;
			}
			set
			{
				this._cultivation = value;
			}
		}
	}
}
