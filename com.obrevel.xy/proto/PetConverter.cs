/*
 * Copies every field of a pet definition between its proto message and its module data class, in
 * both directions. Scalars are assigned directly. The five lists (skillSeriesId, trickId,
 * equipmentIds, effects and trickGrade) are copied one element at a time. fillFrom always gives
 * target new lists, empty when the source list is null, and copies every other field as it stands,
 * null included. fillInto appends to the message's existing lists and skips null values for name,
 * style, description, howToGet and battleMp, so those fields keep their prior values.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.Pet target, Pet source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				// Fields are assigned as they stand, so a null name or description in the source
				// becomes null in target.
				target.id = source.id;
				target.name = source.name;
				target.intimate = source.intimate;
				target.grade = source.grade;
				target.style = source.style;
				target.raceId = source.raceId;
				target.nature = source.nature;
				target.variety = source.variety;
				target.scale = source.scale;
				target.population = source.population;
				target.level = source.level;
				target.moodId = source.moodId;

				// A fresh list is built each time, so target.skillSeriesId never shares storage
				// with the source list. When the source list is null, target ends up with an empty
				// list rather than null.
				if (source.skillSeriesId != null) {
					List<int> aaaa = new List<int> ();
					target.skillSeriesId = aaaa;
					foreach (int skillSeriesIdIter in source.skillSeriesId) {
						aaaa.Add (skillSeriesIdIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.skillSeriesId = aaaa;
				}

				// Same copy rule as skillSeriesId: a source trickId of [4, 9] gives target a new
				// list holding 4 and 9, and any earlier entries are discarded.
				if (source.trickId != null) {
					List<int> aaaa = new List<int> ();
					target.trickId = aaaa;
					foreach (int trickIdIter in source.trickId) {
						aaaa.Add (trickIdIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.trickId = aaaa;
				}
				target.degree = source.degree;
				target.materialValue = source.materialValue;
				target.resultValue = source.resultValue;
				target.composeMateridlId = source.composeMateridlId;
				target.composeMaterialNum = source.composeMaterialNum;
				target.powerGrowing = source.powerGrowing;
				target.agilityGrowing = source.agilityGrowing;
				target.intelligenceGrowing = source.intelligenceGrowing;
				target.enduranceGrowing = source.enduranceGrowing;
				target.spiritGrowing = source.spiritGrowing;
				target.gameAiId = source.gameAiId;
				target.batter = source.batter;
				target.shapeType = source.shapeType;

				// equipmentIds is rebuilt the same way, so an absent source list clears any
				// equipment ids target held before.
				if (source.equipmentIds != null) {
					List<int> aaaa = new List<int> ();
					target.equipmentIds = aaaa;
					foreach (int equipmentIdsIter in source.equipmentIds) {
						aaaa.Add (equipmentIdsIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.equipmentIds = aaaa;
				}
				target.composeDeSilver = source.composeDeSilver;
				target.guideOrder = source.guideOrder;

				// effects is the only string list here. Each element is added as it is, so a null
				// string in the source list stays null in target.
				if (source.effects != null) {
					List<string> aaaa = new List<string> ();
					target.effects = aaaa;
					foreach (string effectsIter in source.effects) {
						aaaa.Add (effectsIter);
					}
				} else {
					List<string> aaaa = new List<string> ();
					target.effects = aaaa;
				}
				target.minPower = source.minPower;
				target.maxPower = source.maxPower;
				target.minAgility = source.minAgility;
				target.maxAgility = source.maxAgility;
				target.minIntelligence = source.minIntelligence;
				target.maxIntelligence = source.maxIntelligence;
				target.minEndurance = source.minEndurance;
				target.maxEndurance = source.maxEndurance;
				target.minSpirit = source.minSpirit;
				target.maxSpirit = source.maxSpirit;
				target.type = source.type;
				target.composeRate = source.composeRate;
				target.returnFallItemId = source.returnFallItemId;
				target.description = source.description;
				target.howToGet = source.howToGet;
				target.composeIntimate = source.composeIntimate;
				target.followScale = source.followScale;
				target.keepRun = source.keepRun;
				target.callOfPropId = source.callOfPropId;
				target.callOfPropCount = source.callOfPropCount;
				target.unlockGrade = source.unlockGrade;
				target.rideAction = source.rideAction;
				target.ridePrice = source.ridePrice;
				target.rideSpeed = source.rideSpeed;
				target.rideScale = source.rideScale;
				target.pact = source.pact;
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.initSpiritualPower = source.initSpiritualPower;
				target.initCultivationId = source.initCultivationId;
				target.maxCultivationId = source.maxCultivationId;

				// trickGrade is copied independently of trickId. Nothing here relates the two
				// lists or their lengths.
				if (source.trickGrade != null) {
					List<int> aaaa = new List<int> ();
					target.trickGrade = aaaa;
					foreach (int trickGradeIter in source.trickGrade) {
						aaaa.Add (trickGradeIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.trickGrade = aaaa;
				}
				// battleMp is assigned even when null in this direction, unlike fillInto.
				target.battleMp = source.battleMp;
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.Pet source, Pet target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				target.id = source.id;
				// A null name is skipped rather than written, so the message keeps its current
				// name; fillFrom instead copies null.
				if (source.name != null) {
					target.name = source.name;
				}
				target.intimate = source.intimate;
				target.grade = source.grade;
				// style follows the same skip-on-null rule as name.
				if (source.style != null) {
					target.style = source.style;
				}
				target.raceId = source.raceId;
				target.nature = source.nature;
				target.variety = source.variety;
				target.scale = source.scale;
				target.population = source.population;
				target.level = source.level;
				target.moodId = source.moodId;

				// Appends to target.skillSeriesId, which must already exist. If it holds [1] and
				// the source holds [2, 3], the result is [1, 2, 3].
				if (source.skillSeriesId != null) {
					foreach (int skillSeriesIdIter in source.skillSeriesId) {
						target.skillSeriesId.Add (skillSeriesIdIter);
					}
				}

				// trickId is appended in the same way. A null source list adds nothing and leaves
				// the message's list as it was.
				if (source.trickId != null) {
					foreach (int trickIdIter in source.trickId) {
						target.trickId.Add (trickIdIter);
					}
				}
				target.degree = source.degree;
				target.materialValue = source.materialValue;
				target.resultValue = source.resultValue;
				target.composeMateridlId = source.composeMateridlId;
				target.composeMaterialNum = source.composeMaterialNum;
				target.powerGrowing = source.powerGrowing;
				target.agilityGrowing = source.agilityGrowing;
				target.intelligenceGrowing = source.intelligenceGrowing;
				target.enduranceGrowing = source.enduranceGrowing;
				target.spiritGrowing = source.spiritGrowing;
				target.gameAiId = source.gameAiId;
				target.batter = source.batter;
				target.shapeType = source.shapeType;

				// equipmentIds and effects below are likewise appended to the message's existing
				// lists, not replaced.
				if (source.equipmentIds != null) {
					foreach (int equipmentIdsIter in source.equipmentIds) {
						target.equipmentIds.Add (equipmentIdsIter);
					}
				}
				target.composeDeSilver = source.composeDeSilver;
				target.guideOrder = source.guideOrder;

				if (source.effects != null) {
					foreach (string effectsIter in source.effects) {
						target.effects.Add (effectsIter);
					}
				}
				target.minPower = source.minPower;
				target.maxPower = source.maxPower;
				target.minAgility = source.minAgility;
				target.maxAgility = source.maxAgility;
				target.minIntelligence = source.minIntelligence;
				target.maxIntelligence = source.maxIntelligence;
				target.minEndurance = source.minEndurance;
				target.maxEndurance = source.maxEndurance;
				target.minSpirit = source.minSpirit;
				target.maxSpirit = source.maxSpirit;
				target.type = source.type;
				target.composeRate = source.composeRate;
				target.returnFallItemId = source.returnFallItemId;
				// description and howToGet follow the same skip-on-null rule as name and style.
				if (source.description != null) {
					target.description = source.description;
				}
				if (source.howToGet != null) {
					target.howToGet = source.howToGet;
				}
				target.composeIntimate = source.composeIntimate;
				target.followScale = source.followScale;
				target.keepRun = source.keepRun;
				target.callOfPropId = source.callOfPropId;
				target.callOfPropCount = source.callOfPropCount;
				target.unlockGrade = source.unlockGrade;
				target.rideAction = source.rideAction;
				target.ridePrice = source.ridePrice;
				target.rideSpeed = source.rideSpeed;
				target.rideScale = source.rideScale;
				target.pact = source.pact;
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.initSpiritualPower = source.initSpiritualPower;
				target.initCultivationId = source.initCultivationId;
				target.maxCultivationId = source.maxCultivationId;

				// trickGrade values are appended after any already in the message's list.
				if (source.trickGrade != null) {
					foreach (int trickGradeIter in source.trickGrade) {
						target.trickGrade.Add (trickGradeIter);
					}
				}
				// battleMp is also skipped when null, so the message keeps its previous value.
				if (source.battleMp != null) {
					target.battleMp = source.battleMp;
				}
			}
		}
	}
}
