/*
 * Places one pet in a lineup with its position and battle AI id. The ai property fetches the
 * GameAi row by aiId on first read and keeps it once found.
 */
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.modules.pet.dto
{
	public class LineupPetDto
	{
        public PetDto petDto;
        public int position; // 位置，0不上阵、1一号位、2二号位 ... 

		//配置的战斗AI
        public int aiId;

        private GameAi _ai;

		/// <summary>
		/// 数据库中配置的AI数据
		/// </summary>
		public GameAi ai
		{
			get
			{
                if (_ai != null)
                {
                    return _ai;
                }

                this._ai = DataCache.getDtoByCls<GameAi>(this.aiId);
                return this._ai;
			}
			set
			{
				this._ai = value;
			}
		}
	}
}
