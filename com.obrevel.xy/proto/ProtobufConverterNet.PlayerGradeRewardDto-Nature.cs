namespace com.obrevel.xy.proto
{
	/** Converter for Protocol Buffer messages to game data objects and
	 * game data objects into Protobuf messages.
	 */
	public partial class ProtobufConverterNet {
	
		/**
		 * .PlayerGradeRewardDto Converter
		 * PlayerGradeRewardDto
		 */

		public static class PlayerGradeRewardDtoConverter {
	
			/* 
			 * Convert from .PlayerGradeRewardDto to com.obrevel.xy.modules.player.dto.PlayerGradeRewardDto
			 * Keep the target field name same as long as the source Protobuf field has the same name 
			 */ 
			public static void fillFrom(com.obrevel.xy.modules.player.dto.PlayerGradeRewardDto target, PlayerGradeRewardDto source){
				// Both arguments are required; a null throws ArgumentNullException before any
				// field is written, so a failed call leaves the target unchanged.
				if (source == null) {
					throw new System.ArgumentNullException( "source == null" );
				}
				if (target == null) {
					throw new System.ArgumentNullException( "target == null" );
				}
	
				// The inherited GeneralResponse part is optional on the message; when it is absent
				// the inherited fields of the target are left as they were instead of being reset.
				if (source.parentPlayerGradeRewardDto != null) {
					GeneralResponseConverter.fillFrom(target,source.parentPlayerGradeRewardDto);
				}

				target.grade = source.grade;/*others*/
			}	
			
			
			/* 
			 * Convert from com.obrevel.xy.modules.player.dto.PlayerGradeRewardDto into PlayerGradeRewardDto
			 * Keep the target field name same as long as the source Protobuf field has the same name 
			 */  
			public static void fillInto(com.obrevel.xy.modules.player.dto.PlayerGradeRewardDto source, PlayerGradeRewardDto target){
				if (source == null) {
					throw new System.ArgumentNullException( "source == null" );
				}
				if (target == null) {
					throw new System.ArgumentNullException( "target == null" );
				}
	
				// The parent part is created on demand and then always filled, so after fillInto
				// the message always carries an inherited part even if every inherited field is
				// default.
				if (target.parentPlayerGradeRewardDto == null) {
					target.parentPlayerGradeRewardDto = new GeneralResponse();
				}
				// Runs before grade is set; the parent converter only touches the inherited part,
				// so the order does not change grade.
				GeneralResponseConverter.fillInto(source, target.parentPlayerGradeRewardDto);

				target.grade = source.grade;/*others*/
			}	
		}
	
		/**
		 * .AcceptCondition_8 Converter
		 * 宠物ID检测条件
		 */

		public static class AcceptCondition_8Converter {
	
			/* 
			 * Convert from .AcceptCondition_8 to com.obrevel.xy.modules.mission.data.AcceptCondition_8
			 * Keep the target field name same as long as the source Protobuf field has the same name 
			 */ 
			public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptCondition_8 target, AcceptCondition_8 source){
				if (source == null) {
					throw new System.ArgumentNullException( "source == null" );
				}
				if (target == null) {
					throw new System.ArgumentNullException( "target == null" );
				}
	
				// An absent parent part leaves the target's inherited condition fields untouched,
				// so a reused target can keep values from an earlier message.
				if (source.parentAcceptCondition_8 != null) {
					AcceptConditionConverter.fillFrom(target,source.parentAcceptCondition_8);
				}

				target.petId = source.petId;/*others*/
				target.petCount = source.petCount;/*others*/
			}	
			
			
			/* 
			 * Convert from com.obrevel.xy.modules.mission.data.AcceptCondition_8 into AcceptCondition_8
			 * Keep the target field name same as long as the source Protobuf field has the same name 
			 */  
			public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptCondition_8 source, AcceptCondition_8 target){
				if (source == null) {
					throw new System.ArgumentNullException( "source == null" );
				}
				if (target == null) {
					throw new System.ArgumentNullException( "target == null" );
				}
	
				// The AcceptCondition part is always created if missing and filled, so the message
				// always carries the inherited condition data.
				if (target.parentAcceptCondition_8 == null) {
					target.parentAcceptCondition_8 = new AcceptCondition();
				}
				AcceptConditionConverter.fillInto(source, target.parentAcceptCondition_8);

				target.petId = source.petId;/*others*/
				target.petCount = source.petCount;/*others*/
			}	
		}
	
		/**
		 * .SkillParam_22 Converter
		 * 吸血
		 */

		public static class SkillParam_22Converter {
	
			/* 
			 * Convert from .SkillParam_22 to com.obrevel.xy.modules.player.data.skill.SkillParam_22
			 * Keep the target field name same as long as the source Protobuf field has the same name 
			 */ 
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_22 target, SkillParam_22 source){
				if (source == null) {
					throw new System.ArgumentNullException( "source == null" );
				}
				if (target == null) {
					throw new System.ArgumentNullException( "target == null" );
				}
	
				// Inherited SkillParam fields are copied only when the message has its parent
				// part; otherwise they keep their prior values.
				if (source.parentSkillParam_22 != null) {
					SkillParamConverter.fillFrom(target,source.parentSkillParam_22);
				}

				target.rate1 = source.rate1;/*others*/
				target.rate2 = source.rate2;/*others*/
			}	
			
			
			/* 
			 * Convert from com.obrevel.xy.modules.player.data.skill.SkillParam_22 into SkillParam_22
			 * Keep the target field name same as long as the source Protobuf field has the same name 
			 */  
			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_22 source, SkillParam_22 target){
				if (source == null) {
					throw new System.ArgumentNullException( "source == null" );
				}
				if (target == null) {
					throw new System.ArgumentNullException( "target == null" );
				}
	
				// Ensures the inherited SkillParam part exists before filling it, so the
				// serialized message always includes it.
				if (target.parentSkillParam_22 == null) {
					target.parentSkillParam_22 = new SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_22);

				target.rate1 = source.rate1;/*others*/
				target.rate2 = source.rate2;/*others*/
			}	
		}
	
		/**
		 * .SkillParam_23 Converter
		 * 攻击类技能
		 */

		public static class SkillParam_23Converter {
	
			/* 
			 * Convert from .SkillParam_23 to com.obrevel.xy.modules.player.data.skill.SkillParam_23
			 * Keep the target field name same as long as the source Protobuf field has the same name 
			 */ 
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_23 target, SkillParam_23 source){
				if (source == null) {
					throw new System.ArgumentNullException( "source == null" );
				}
				if (target == null) {
					throw new System.ArgumentNullException( "target == null" );
				}
	
				// Inherited fields first, then the SkillParam_23 fields; without a parent part the
				// inherited fields stay as they were.
				if (source.parentSkillParam_23 != null) {
					SkillParamConverter.fillFrom(target,source.parentSkillParam_23);
				}

				target.formula = source.formula;/*others*/
				target.rate = source.rate;/*others*/
				// A null source list still leaves target.skillAiType as a new empty list, so
				// readers of the data object can iterate it without a null check. The list is
				// always freshly created, so the data object never shares the message's list.
				if (source.skillAiType != null) {
					System.Collections.Generic.List<int> tempskillAiType = new System.Collections.Generic.List<int>();
					target.skillAiType = tempskillAiType;
					foreach (int var in source.skillAiType) {
						tempskillAiType.Add(var);/*list*/
					}
				} else {
					System.Collections.Generic.List<int> tempskillAiType = new System.Collections.Generic.List<int>();
					target.skillAiType = tempskillAiType;
				}
				// Same rule as skillAiType: the target gets a new list in both branches, empty
				// when the message carries none.
				if (source.skillType != null) {
					System.Collections.Generic.List<int> tempskillType = new System.Collections.Generic.List<int>();
					target.skillType = tempskillType;
					foreach (int var in source.skillType) {
						tempskillType.Add(var);/*list*/
					}
				} else {
					System.Collections.Generic.List<int> tempskillType = new System.Collections.Generic.List<int>();
					target.skillType = tempskillType;
				}
			}	
			
			
			/* 
			 * Convert from com.obrevel.xy.modules.player.data.skill.SkillParam_23 into SkillParam_23
			 * Keep the target field name same as long as the source Protobuf field has the same name 
			 */  
			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_23 source, SkillParam_23 target){
				if (source == null) {
					throw new System.ArgumentNullException( "source == null" );
				}
				if (target == null) {
					throw new System.ArgumentNullException( "target == null" );
				}
	
				// The parent part is built on demand so SkillParamConverter.fillInto always has an
				// object to write into.
				if (target.parentSkillParam_23 == null) {
					target.parentSkillParam_23 = new SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_23);

				// A null formula is skipped rather than copied, so the message keeps whatever
				// formula it already held; in the other direction fillFrom copies null through
				// unchanged.
				if (source.formula != null) {
					target.formula = source.formula;
				}
				target.rate = source.rate;/*others*/
				// Appends to the existing list without clearing it and without a null check on
				// target.skillAiType, so a reused target accumulates entries from earlier calls
				// and a target whose list is null throws here.
				if (source.skillAiType != null) {
					foreach (int var in source.skillAiType) {
						target.skillAiType.Add(var);/*list*/
					}
				}
				// Same as skillAiType: values are appended to target.skillType, so calling
				// fillInto twice on one message doubles the list.
				if (source.skillType != null) {
					foreach (int var in source.skillType) {
						target.skillType.Add(var);/*list*/
					}
				}
			}	
		}
	
		/**
		 * .Nature Converter
		 * 性格
		 */

		public static class NatureConverter {

			/* 
			 * Convert from .Nature to com.obrevel.xy.modules.pet.data.Nature
			 * Keep the target field name same as long as the source Protobuf field has the same name 
			 */ 
			public static void fillFrom(com.obrevel.xy.modules.pet.data.Nature target, Nature source){
				// Nature has no inherited part, so only the null checks come before the flat field
				// copy.
				if (source == null) {
					throw new System.ArgumentNullException( "source == null" );
				}
				if (target == null) {
					throw new System.ArgumentNullException( "target == null" );
				}
				// All eight fields are copied one to one in both directions; a field added to
				// either type has to be added to both methods here.
				target.id = source.id;/*others*/
				target.phyAttack = source.phyAttack;/*others*/
				target.phyDefense = source.phyDefense;/*others*/
				target.magicAttack = source.magicAttack;/*others*/
				target.magicDefense = source.magicDefense;/*others*/
				target.treat = source.treat;/*others*/
				target.hp = source.hp;/*others*/
				target.speed = source.speed;/*others*/
			}	
			
			
			/* 
			 * Convert from com.obrevel.xy.modules.pet.data.Nature into Nature
			 * Keep the target field name same as long as the source Protobuf field has the same name 
			 */  
			public static void fillInto(com.obrevel.xy.modules.pet.data.Nature source, Nature target){
				if (source == null) {
					throw new System.ArgumentNullException( "source == null" );
				}
				if (target == null) {
					throw new System.ArgumentNullException( "target == null" );
				}
				target.id = source.id;/*others*/
				target.phyAttack = source.phyAttack;/*others*/
				target.phyDefense = source.phyDefense;/*others*/
				target.magicAttack = source.magicAttack;/*others*/
				target.magicDefense = source.magicDefense;/*others*/
				target.treat = source.treat;/*others*/
				target.hp = source.hp;/*others*/
				target.speed = source.speed;/*others*/
			}	
		}
	}
}
