/*
 * Notifies added pets together with a trace type id and the lineup's battle pets. The traceType
 * property fetches the TraceType row by traceTypeId on first read and keeps it when non-null;
 * otherwise it retries on the next read.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.pet.dto
{
    public class PetAddNotify
    {
        public List<PetDto> pets;
        public int traceTypeId;// 途径类型
        public List<SimpleLineupPetDto> lineupPets;// 阵法的出战宠物
        private cn.gecko.commons.data.TraceType _traceType;
        public PetAddNotify()
        { }

		/// <summary>
		/// 数据库配置的唯一途径类型
		/// </summary>
		public cn.gecko.commons.data.TraceType traceType
		{
			get
			{
                if (_traceType != null)
				{
                    return _traceType;
				}

                _traceType = DataCache.getDtoByCls<cn.gecko.commons.data.TraceType>(traceTypeId);
                return _traceType;
			}
			set
			{
				_traceType = value;
			}
		}
    }
}
