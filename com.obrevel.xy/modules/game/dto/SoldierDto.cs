/*
 * Full battle unit record: identity, hp and mp with their maxima, attack, defence and speed stats,
 * a dead flag, skill and trick ids, an AI id, round buff states and grade. Pet and Cultivation
 * config objects are resolved lazily from petId and cultivationId via DataCache and cached in
 * private fields. Assigning either property replaces the cache directly.
 */
using System;
using System.Collections.Generic;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.goods.dto;
using com.obrevel.xy.modules.player.dto;


using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.modules.game.dto
{
	public class SoldierDto
	{
		
		public String id;
		public int mp;
		public int hp;
		public int phyAttack;
		public int phyDefense;
		public int magicAttack;
		public int magicDefense;
		public int actionSpeed;
		public String name;
		public bool dead;
		public int maxHp;

		public int petId;		
		public int skillPoint;
		public int maxMp;
		public List<int> skillSeriesIds;
		public List<int> trickIds;
		public int gameAiId;
		public List<com.obrevel.xy.modules.buff.dto.RoundBuffState> buffStates;

		public int grade;
		public int monsterId;
		public int cultivationId;
		
		private Pet _pet;
		private Cultivation _cultivation;
		
		public Pet pet{
			// Once _pet is non-null it is returned as is, so later changes to petId are not
			// reflected; a null lookup result is fetched again on every read.
			get{
				if(_pet != null){
					return _pet;
				}
				_pet = DataCache.getDtoByCls<Pet>(petId);
				return _pet;
			}
			set{
				_pet = value;
			}
		}
		
		public Cultivation cultivation {
			// Same caching rule as pet, keyed by cultivationId.
			get{
				if(_cultivation != null){
					return _cultivation;
				}
				_cultivation = DataCache.getDtoByCls<Cultivation>(cultivationId);
				return _cultivation;
			}
			set{
				_cultivation = value;
			}
		}
	
	}
}
