/*
 * Builds one request object per data table, each with an action path of "/staticData/" plus a
 * table segment and an empty parameter list. Every method is static and the class keeps no fields,
 * so the methods share no state and can be called in any order and any number of times. Each call
 * allocates a new GeneralRequest and a new list, so a caller that adds to one request's xparams
 * changes only that request. Nothing in this class sends a request; it only returns the object for
 * the caller to pass on.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services{
	/// <summary>
	/// Holds only static factories and no fields, so no instance is needed and the empty public
	/// constructor has nothing to set up.
	/// </summary>
	public class StaticDataService {
		public StaticDataService() {
		}
		
		/// <summary>
		/// The path is a string literal, not taken from the method name: renaming this method
		/// leaves "/staticData/dataTableVersions" unchanged, while editing the literal changes the
		/// path.
		/// </summary>
		public static GeneralRequest dataTableVersions() {
			return new GeneralRequest{action = "/staticData/dataTableVersions", xparams = new List<object>{}};
		}
		/// <summary>
		/// With no arguments, the list initializer is empty, so xparams.Count is 0 here, as in
		/// every method of this class.
		/// </summary>
		public static GeneralRequest heros() {
			return new GeneralRequest{action = "/staticData/heros", xparams = new List<object>{}};
		}
		/// <summary>
		/// Two calls to expGrades() return two distinct objects with two distinct lists, so neither
		/// sees changes made to the other.
		/// </summary>
		public static GeneralRequest expGrades() {
			return new GeneralRequest{action = "/staticData/expGrades", xparams = new List<object>{}};
		}
		/// <summary>
		/// The object initializer runs after GeneralRequest's parameterless constructor, so any
		/// values that constructor gives action or xparams are replaced by these.
		/// </summary>
		public static GeneralRequest titles() {
			return new GeneralRequest{action = "/staticData/titles", xparams = new List<object>{}};
		}
		/// <summary>
		/// The segment keeps the method name's exact casing, "sceneMaps", so the path and the call
		/// site stay easy to match.
		/// </summary>
		public static GeneralRequest sceneMaps() {
			return new GeneralRequest{action = "/staticData/sceneMaps", xparams = new List<object>{}};
		}
		/// <summary>
		/// Same shape as every other factory here: only the literal after "/staticData/" differs.
		/// </summary>
		public static GeneralRequest npcs() {
			return new GeneralRequest{action = "/staticData/npcs", xparams = new List<object>{}};
		}
		/// <summary>
		/// Returns a fresh request each time, so caching or reusing the result is up to the caller.
		/// </summary>
		public static GeneralRequest generalItems() {
			return new GeneralRequest{action = "/staticData/generalItems", xparams = new List<object>{}};
		}
		public static GeneralRequest skills() {
			return new GeneralRequest{action = "/staticData/skills", xparams = new List<object>{}};
		}
		/// <summary>
		/// Case is part of the path: "/staticData/petPopulations" and a capitalised variant would
		/// be different strings.
		/// </summary>
		public static GeneralRequest petPopulations() {
			return new GeneralRequest{action = "/staticData/petPopulations", xparams = new List<object>{}};
		}
		/// <summary>
		/// "pets" and "petGrades" below are separate literals; changing one path leaves the other
		/// as it is.
		/// </summary>
		public static GeneralRequest pets() {
			return new GeneralRequest{action = "/staticData/pets", xparams = new List<object>{}};
		}
		public static GeneralRequest petGrades() {
			return new GeneralRequest{action = "/staticData/petGrades", xparams = new List<object>{}};
		}
		/// <summary>
		/// shops and shopItems build unrelated requests; neither call depends on the other having
		/// run first.
		/// </summary>
		public static GeneralRequest shops() {
			return new GeneralRequest{action = "/staticData/shops", xparams = new List<object>{}};
		}
		public static GeneralRequest shopItems() {
			return new GeneralRequest{action = "/staticData/shopItems", xparams = new List<object>{}};
		}
		/// <summary>
		/// The empty list is still a real list, not null, so code that reads xparams.Count gets 0
		/// rather than failing.
		/// </summary>
		public static GeneralRequest mallItems() {
			return new GeneralRequest{action = "/staticData/mallItems", xparams = new List<object>{}};
		}
		/// <summary>
		/// The capital Y in "xYPropertys" is part of the literal, so the path carries the same
		/// mixed case as the method name.
		/// </summary>
		public static GeneralRequest xYPropertys() {
			return new GeneralRequest{action = "/staticData/xYPropertys", xparams = new List<object>{}};
		}
		public static GeneralRequest monsters() {
			return new GeneralRequest{action = "/staticData/monsters", xparams = new List<object>{}};
		}
		/// <summary>
		/// No argument reaches the path; whatever filtering a caller needs is not expressed in this
		/// request.
		/// </summary>
		public static GeneralRequest skillSeries() {
			return new GeneralRequest{action = "/staticData/skillSeries", xparams = new List<object>{}};
		}
		public static GeneralRequest vips() {
			return new GeneralRequest{action = "/staticData/vips", xparams = new List<object>{}};
		}
		/// <summary>
		/// missions and missionDialogs each carry their own literal; neither path is built from the
		/// other.
		/// </summary>
		public static GeneralRequest missions() {
			return new GeneralRequest{action = "/staticData/missions", xparams = new List<object>{}};
		}
		public static GeneralRequest missionDialogs() {
			return new GeneralRequest{action = "/staticData/missionDialogs", xparams = new List<object>{}};
		}
		public static GeneralRequest races() {
			return new GeneralRequest{action = "/staticData/races", xparams = new List<object>{}};
		}
		public static GeneralRequest tricks() {
			return new GeneralRequest{action = "/staticData/tricks", xparams = new List<object>{}};
		}
		/// <summary>
		/// The segment is the full name "petGeneralRaceComposes", with the trailing s in both
		/// method name and literal.
		/// </summary>
		public static GeneralRequest petGeneralRaceComposes() {
			return new GeneralRequest{action = "/staticData/petGeneralRaceComposes", xparams = new List<object>{}};
		}
		/// <summary>
		/// The literal is "petSpecialRaceCompose" exactly as written, without a trailing s;
		/// changing it changes the requested path.
		/// </summary>
		public static GeneralRequest petSpecialRaceCompose() {
			return new GeneralRequest{action = "/staticData/petSpecialRaceCompose", xparams = new List<object>{}};
		}
		/// <summary>
		/// This path differs from the one just above only by "Pet" in place of "Race" in the middle
		/// of the segment.
		/// </summary>
		public static GeneralRequest petSpecialPetCompose() {
			return new GeneralRequest{action = "/staticData/petSpecialPetCompose", xparams = new List<object>{}};
		}
		public static GeneralRequest guildPositions() {
			return new GeneralRequest{action = "/staticData/guildPositions", xparams = new List<object>{}};
		}
		/// <summary>
		/// The capital G in "guildUpGrades" is kept in the literal, matching the method name.
		/// </summary>
		public static GeneralRequest guildUpGrades() {
			return new GeneralRequest{action = "/staticData/guildUpGrades", xparams = new List<object>{}};
		}
		public static GeneralRequest sceneWeathers() {
			return new GeneralRequest{action = "/staticData/sceneWeathers", xparams = new List<object>{}};
		}
		/// <summary>
		/// Returns a new object each call, so two callers holding gameAis() results never share an
		/// xparams list.
		/// </summary>
		public static GeneralRequest gameAis() {
			return new GeneralRequest{action = "/staticData/gameAis", xparams = new List<object>{}};
		}
		/// <summary>
		/// The path string is fixed at compile time; no runtime value alters
		/// "/staticData/functionOpens".
		/// </summary>
		public static GeneralRequest functionOpens() {
			return new GeneralRequest{action = "/staticData/functionOpens", xparams = new List<object>{}};
		}
		/// <summary>
		/// Every factory has this one shape, so a new table needs only another static method
		/// returning "/staticData/" plus its segment with an empty list.
		/// </summary>
		public static GeneralRequest staticConfigs() {
			return new GeneralRequest{action = "/staticData/staticConfigs", xparams = new List<object>{}};
		}
		public static GeneralRequest buffers() {
			return new GeneralRequest{action = "/staticData/buffers", xparams = new List<object>{}};
		}
		/// <summary>
		/// tollgates, tollgateOverGuides and randomTollgates below each have their own literal;
		/// none is derived from another.
		/// </summary>
		public static GeneralRequest tollgates() {
			return new GeneralRequest{action = "/staticData/tollgates", xparams = new List<object>{}};
		}
		public static GeneralRequest npcFunctions() {
			return new GeneralRequest{action = "/staticData/npcFunctions", xparams = new List<object>{}};
		}
		public static GeneralRequest plots() {
			return new GeneralRequest{action = "/staticData/plots", xparams = new List<object>{}};
		}
		public static GeneralRequest escortTools() {
			return new GeneralRequest{action = "/staticData/escortTools", xparams = new List<object>{}};
		}
		/// <summary>
		/// "copys" is spelled the same in the method name and the literal, so a search for either
		/// finds both.
		/// </summary>
		public static GeneralRequest copys() {
			return new GeneralRequest{action = "/staticData/copys", xparams = new List<object>{}};
		}
		public static GeneralRequest treasures() {
			return new GeneralRequest{action = "/staticData/treasures", xparams = new List<object>{}};
		}
		public static GeneralRequest mountMoulds() {
			return new GeneralRequest{action = "/staticData/mountMoulds", xparams = new List<object>{}};
		}
		/// <summary>
		/// mountMoulds and mountUpGrades are independent calls; either may be built first.
		/// </summary>
		public static GeneralRequest mountUpGrades() {
			return new GeneralRequest{action = "/staticData/mountUpGrades", xparams = new List<object>{}};
		}
		public static GeneralRequest tabs() {
			return new GeneralRequest{action = "/staticData/tabs", xparams = new List<object>{}};
		}
		public static GeneralRequest debrisItems() {
			return new GeneralRequest{action = "/staticData/debrisItems", xparams = new List<object>{}};
		}
		/// <summary>
		/// The path is the only value that distinguishes this request from its neighbours, since
		/// the parameter list is always empty.
		/// </summary>
		public static GeneralRequest missionTargets() {
			return new GeneralRequest{action = "/staticData/missionTargets", xparams = new List<object>{}};
		}
		public static GeneralRequest mpRules() {
			return new GeneralRequest{action = "/staticData/mpRules", xparams = new List<object>{}};
		}
		/// <summary>
		/// fallItems and fallGroups begin with a lowercase f, unlike FallDrawPrices further down;
		/// the case of each literal is fixed as written.
		/// </summary>
		public static GeneralRequest fallItems() {
			return new GeneralRequest{action = "/staticData/fallItems", xparams = new List<object>{}};
		}
		public static GeneralRequest fallGroups() {
			return new GeneralRequest{action = "/staticData/fallGroups", xparams = new List<object>{}};
		}
		public static GeneralRequest activeEvents() {
			return new GeneralRequest{action = "/staticData/activeEvents", xparams = new List<object>{}};
		}
		/// <summary>
		/// "activeProcesss" ends in three s characters in both the method name and the literal; a
		/// rename has to change both to keep them matching.
		/// </summary>
		public static GeneralRequest activeProcesss() {
			return new GeneralRequest{action = "/staticData/activeProcesss", xparams = new List<object>{}};
		}
		public static GeneralRequest talents() {
			return new GeneralRequest{action = "/staticData/talents", xparams = new List<object>{}};
		}
		public static GeneralRequest talentGrades() {
			return new GeneralRequest{action = "/staticData/talentGrades", xparams = new List<object>{}};
		}
		public static GeneralRequest towers() {
			return new GeneralRequest{action = "/staticData/towers", xparams = new List<object>{}};
		}
		public static GeneralRequest traceTypes() {
			return new GeneralRequest{action = "/staticData/traceTypes", xparams = new List<object>{}};
		}
		/// <summary>
		/// checkInDailys, checkInSpecials and checkInAccumulates are built independently; no call
		/// order between them is needed.
		/// </summary>
		public static GeneralRequest checkInDailys() {
			return new GeneralRequest{action = "/staticData/checkInDailys", xparams = new List<object>{}};
		}
		public static GeneralRequest gradeRewards() {
			return new GeneralRequest{action = "/staticData/gradeRewards", xparams = new List<object>{}};
		}
		public static GeneralRequest checkInSpecials() {
			return new GeneralRequest{action = "/staticData/checkInSpecials", xparams = new List<object>{}};
		}
		public static GeneralRequest checkInAccumulates() {
			return new GeneralRequest{action = "/staticData/checkInAccumulates", xparams = new List<object>{}};
		}
		/// <summary>
		/// A new list is allocated even though it stays empty, so callers never share a list object
		/// across requests.
		/// </summary>
		public static GeneralRequest itemConfigs() {
			return new GeneralRequest{action = "/staticData/itemConfigs", xparams = new List<object>{}};
		}
		public static GeneralRequest equipmentStars() {
			return new GeneralRequest{action = "/staticData/equipmentStars", xparams = new List<object>{}};
		}
		public static GeneralRequest equipmentRefines() {
			return new GeneralRequest{action = "/staticData/equipmentRefines", xparams = new List<object>{}};
		}
		public static GeneralRequest questions() {
			return new GeneralRequest{action = "/staticData/questions", xparams = new List<object>{}};
		}
		/// <summary>
		/// questions and questionTypes carry separate literals; changing one path does not touch
		/// the other.
		/// </summary>
		public static GeneralRequest questionTypes() {
			return new GeneralRequest{action = "/staticData/questionTypes", xparams = new List<object>{}};
		}
		public static GeneralRequest helps() {
			return new GeneralRequest{action = "/staticData/helps", xparams = new List<object>{}};
		}
		public static GeneralRequest equipmentQualits() {
			return new GeneralRequest{action = "/staticData/equipmentQualits", xparams = new List<object>{}};
		}
		/// <summary>
		/// The segment keeps its inner capitals, "equipmentRefreshLocks", exactly as the method
		/// name does.
		/// </summary>
		public static GeneralRequest equipmentRefreshLocks() {
			return new GeneralRequest{action = "/staticData/equipmentRefreshLocks", xparams = new List<object>{}};
		}
		public static GeneralRequest tollgateOverGuides() {
			return new GeneralRequest{action = "/staticData/tollgateOverGuides", xparams = new List<object>{}};
		}
		public static GeneralRequest cycleMissionTypes() {
			return new GeneralRequest{action = "/staticData/cycleMissionTypes", xparams = new List<object>{}};
		}
		public static GeneralRequest petDraws() {
			return new GeneralRequest{action = "/staticData/petDraws", xparams = new List<object>{}};
		}
		/// <summary>
		/// The literal is "propertyRefreshs" as written, matching the method name letter for
		/// letter.
		/// </summary>
		public static GeneralRequest propertyRefreshs() {
			return new GeneralRequest{action = "/staticData/propertyRefreshs", xparams = new List<object>{}};
		}
		public static GeneralRequest ranks() {
			return new GeneralRequest{action = "/staticData/ranks", xparams = new List<object>{}};
		}
		public static GeneralRequest rankAwards() {
			return new GeneralRequest{action = "/staticData/rankAwards", xparams = new List<object>{}};
		}
		/// <summary>
		/// Singular segment "activityLogicType", kept as written in both method name and literal.
		/// </summary>
		public static GeneralRequest activityLogicType() {
			return new GeneralRequest{action = "/staticData/activityLogicType", xparams = new List<object>{}};
		}
		public static GeneralRequest petGrowthHoles() {
			return new GeneralRequest{action = "/staticData/petGrowthHoles", xparams = new List<object>{}};
		}
		public static GeneralRequest petGrowthTools() {
			return new GeneralRequest{action = "/staticData/petGrowthTools", xparams = new List<object>{}};
		}
		public static GeneralRequest petDrawPrizes() {
			return new GeneralRequest{action = "/staticData/petDrawPrizes", xparams = new List<object>{}};
		}
		public static GeneralRequest petGenealogys() {
			return new GeneralRequest{action = "/staticData/petGenealogys", xparams = new List<object>{}};
		}
		/// <summary>
		/// "brushBosss", like activeProcesss, keeps its extra s in the literal exactly as in the
		/// method name.
		/// </summary>
		public static GeneralRequest brushBosss() {
			return new GeneralRequest{action = "/staticData/brushBosss", xparams = new List<object>{}};
		}
		public static GeneralRequest helpDescs() {
			return new GeneralRequest{action = "/staticData/helpDescs", xparams = new List<object>{}};
		}
		public static GeneralRequest newGuyBenefitGoldConfigs() {
			return new GeneralRequest{action = "/staticData/newGuyBenefitGoldConfigs", xparams = new List<object>{}};
		}
		public static GeneralRequest timingSystemNotices() {
			return new GeneralRequest{action = "/staticData/timingSystemNotices", xparams = new List<object>{}};
		}
		/// <summary>
		/// provinceMaps and areaMaps are built independently; each returns its own fresh request.
		/// </summary>
		public static GeneralRequest provinceMaps() {
			return new GeneralRequest{action = "/staticData/provinceMaps", xparams = new List<object>{}};
		}
		public static GeneralRequest areaMaps() {
			return new GeneralRequest{action = "/staticData/areaMaps", xparams = new List<object>{}};
		}
		public static GeneralRequest littleHelpers() {
			return new GeneralRequest{action = "/staticData/littleHelpers", xparams = new List<object>{}};
		}
		/// <summary>
		/// FallDrawPrices starts with an uppercase F in both name and literal, so the path is
		/// "/staticData/FallDrawPrices", distinct from the lowercase fall segments above.
		/// </summary>
		public static GeneralRequest FallDrawPrices() {
			return new GeneralRequest{action = "/staticData/FallDrawPrices", xparams = new List<object>{}};
		}
		public static GeneralRequest propertyRaritys() {
			return new GeneralRequest{action = "/staticData/propertyRaritys", xparams = new List<object>{}};
		}
		public static GeneralRequest gemGradeDatas() {
			return new GeneralRequest{action = "/staticData/gemGradeDatas", xparams = new List<object>{}};
		}
		public static GeneralRequest guildHolyTreeGrowths() {
			return new GeneralRequest{action = "/staticData/guildHolyTreeGrowths", xparams = new List<object>{}};
		}
		/// <summary>
		/// guildHolyTrees and guildHolyTreeGrowths have separate literals; neither string is a
		/// prefix of the other.
		/// </summary>
		public static GeneralRequest guildHolyTrees() {
			return new GeneralRequest{action = "/staticData/guildHolyTrees", xparams = new List<object>{}};
		}
		public static GeneralRequest randomTollgates() {
			return new GeneralRequest{action = "/staticData/randomTollgates", xparams = new List<object>{}};
		}
		/// <summary>
		/// The literal is "andomTollgateMonster" exactly as written and matches the method name; it
		/// is a separate string from "randomTollgates" just above.
		/// </summary>
		public static GeneralRequest andomTollgateMonster() {
			return new GeneralRequest{action = "/staticData/andomTollgateMonster", xparams = new List<object>{}};
		}
		public static GeneralRequest sections() {
			return new GeneralRequest{action = "/staticData/sections", xparams = new List<object>{}};
		}
		public static GeneralRequest dress() {
			return new GeneralRequest{action = "/staticData/dress", xparams = new List<object>{}};
		}
		public static GeneralRequest petPartOpenGrades() {
			return new GeneralRequest{action = "/staticData/petPartOpenGrades", xparams = new List<object>{}};
		}
		/// <summary>
		/// newGuyAchievements and newGuyAchievementConditions are independent; neither request
		/// carries any reference to the other.
		/// </summary>
		public static GeneralRequest newGuyAchievements() {
			return new GeneralRequest{action = "/staticData/newGuyAchievements", xparams = new List<object>{}};
		}
		public static GeneralRequest newGuyAchievementConditions() {
			return new GeneralRequest{action = "/staticData/newGuyAchievementConditions", xparams = new List<object>{}};
		}
		public static GeneralRequest goods() {
			return new GeneralRequest{action = "/staticData/goods", xparams = new List<object>{}};
		}
		public static GeneralRequest cornucopias() {
			return new GeneralRequest{action = "/staticData/cornucopias", xparams = new List<object>{}};
		}
		public static GeneralRequest catchPetTips() {
			return new GeneralRequest{action = "/staticData/catchPetTips", xparams = new List<object>{}};
		}
		/// <summary>
		/// Singular segment "petCallPlatform"; as everywhere here, the literal alone fixes the
		/// path.
		/// </summary>
		public static GeneralRequest petCallPlatform() {
			return new GeneralRequest{action = "/staticData/petCallPlatform", xparams = new List<object>{}};
		}
		public static GeneralRequest journals() {
			return new GeneralRequest{action = "/staticData/journals", xparams = new List<object>{}};
		}
		public static GeneralRequest chapters() {
			return new GeneralRequest{action = "/staticData/chapters", xparams = new List<object>{}};
		}
		public static GeneralRequest petMounts() {
			return new GeneralRequest{action = "/staticData/petMounts", xparams = new List<object>{}};
		}
		public static GeneralRequest cycleRefreshRewardLevels() {
			return new GeneralRequest{action = "/staticData/cycleRefreshRewardLevels", xparams = new List<object>{}};
		}
		/// <summary>
		/// The returned object is new each time, so holding a petLevels() request does not affect
		/// later calls.
		/// </summary>
		public static GeneralRequest petLevels() {
			return new GeneralRequest{action = "/staticData/petLevels", xparams = new List<object>{}};
		}
		public static GeneralRequest cultivations() {
			return new GeneralRequest{action = "/staticData/cultivations", xparams = new List<object>{}};
		}
		public static GeneralRequest godsConfigs() {
			return new GeneralRequest{action = "/staticData/godsConfigs", xparams = new List<object>{}};
		}
		public static GeneralRequest stairs() {
			return new GeneralRequest{action = "/staticData/stairs", xparams = new List<object>{}};
		}
		/// <summary>
		/// "scores" carries no parameters; the path is "/staticData/scores" with an empty list.
		/// </summary>
		public static GeneralRequest scores() {
			return new GeneralRequest{action = "/staticData/scores", xparams = new List<object>{}};
		}
		public static GeneralRequest onlineBonusDatas() {
			return new GeneralRequest{action = "/staticData/onlineBonusDatas", xparams = new List<object>{}};
		}
		public static GeneralRequest guildBattleResourceConfigs() {
			return new GeneralRequest{action = "/staticData/guildBattleResourceConfigs", xparams = new List<object>{}};
		}
		public static GeneralRequest cycleRefreshGradeIntervals() {
			return new GeneralRequest{action = "/staticData/cycleRefreshGradeIntervals", xparams = new List<object>{}};
		}
		/// <summary>
		/// The inner capitals of "gameUIUp" are part of the literal and must match the method name
		/// character for character.
		/// </summary>
		public static GeneralRequest gameUIUp() {
			return new GeneralRequest{action = "/staticData/gameUIUp", xparams = new List<object>{}};
		}
		/// <summary>
		/// Natures starts with an uppercase N in both name and literal, so this call returns action
		/// "/staticData/Natures" with xparams.Count == 0.
		/// </summary>
		public static GeneralRequest Natures() {
			return new GeneralRequest{action = "/staticData/Natures", xparams = new List<object>{}};
		}

	}
}
