/*
 * GetConditionHtml tests the needed condition's runtime type against each SubmitCondition subclass
 * in turn, one branch per kind. Each branch joins a localized verb with a name and hands it to
 * Line with a current and a needed count. The name comes from the condition's own object
 * references or, for bare ids, from a DataCache lookup. Line caps the progress and adds it to the
 * text, and Color wraps the result in markup. Name, ItemName, NpcName, CopyName and Place return
 * an empty string when data is missing, so the text is built without null names.
 */
using com.obrevel.xy.modules.copy.data;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.scene.data;
using cn.gecko.player.data;

/// <summary>
/// One line of a mission's goal list in NGUI colour markup: what the submit condition asks for,
/// with the progress "(done/needed)" where it counts something. The progress is the completion
/// entry's currentCount (an empty completion shows 0), capped at what is needed; a met goal is
/// green, an open one white. Kinds with nothing to name show the mission's description.
/// </summary>
public class MissionConditionUtil
{
	/// <summary>
	/// Six-digit hex colours that Color puts inside NGUI's "[...]" colour tag; the closing "[-]"
	/// restores the label's previous colour.
	/// </summary>
	private const string DONE_COLOR = "4bff39";
	private const string OPEN_COLOR = "ffffff";

	public static string GetConditionHtml(SubmitCondition complete, SubmitCondition need, PlayerMissionDto missionDto)
	{
		// A null completion entry counts as zero, so a goal with no progress yet reads as "(0/n)"
		// in white.
		int cur = complete != null ? complete.currentCount : 0;
		// Empty when the dto or its mission is null; it is used as the text for kinds 40, 15 and
		// 16 and for any kind not matched below.
		string description = missionDto != null && missionDto.mission != null ? missionDto.mission.description : string.Empty;

		if (need is SubmitCondition_1) {
			SubmitCondition_1 c = need as SubmitCondition_1;
			return Line(I18nMessagesManager.gettext("击败") + Name(c.missionTarget != null ? c.missionTarget.name : null), cur, c.missionTargetCount);
		} else if (need is SubmitCondition_2) {
			SubmitCondition_2 c = need as SubmitCondition_2;
			return Line(I18nMessagesManager.gettext("收集") + Name(c.item != null ? c.item.name : null), cur, c.itemCount);
		} else if (need is SubmitCondition_3) {
			SubmitCondition_3 c = need as SubmitCondition_3;
			// This kind ignores the completion entry: the player's current grade is the progress.
			// For example, grade 25 against 30 gives "(25/30)" in white, and grade 32 is capped to
			// "(30/30)" in green.
			int grade = PlayerModel.Instance.GetPlayer().grade;
			return Line(string.Format(I18nMessagesManager.gettext("修为达到{0}级"), c.grade), grade, c.grade);
		} else if (need is SubmitCondition_5) {
			return Line(I18nMessagesManager.gettext("获得帮派贡献"), cur, (need as SubmitCondition_5).contribution);
		} else if (need is SubmitCondition_6) {
			SubmitCondition_6 c = need as SubmitCondition_6;
			return Line(I18nMessagesManager.gettext("使用") + ItemName(c.propsId), cur, c.applyCount);
		} else if (need is SubmitCondition_7) {
			SubmitCondition_7 c = need as SubmitCondition_7;
			return Line(I18nMessagesManager.gettext("鉴定") + Name(c.equipment != null ? c.equipment.name : null), cur, c.identifyCount);
		} else if (need is SubmitCondition_8) {
			SubmitCondition_8 c = need as SubmitCondition_8;
			return Line(I18nMessagesManager.gettext("洗炼") + Name(c.equipment != null ? c.equipment.name : null), cur, c.refreshCount);
		} else if (need is SubmitCondition_9) {
			SubmitCondition_9 c = need as SubmitCondition_9;
			return Line(Name(c.equipment != null ? c.equipment.name : null) + I18nMessagesManager.gettext("镶嵌宝石"), cur, c.embedGemCount);
		} else if (need is SubmitCondition_10) {
			SubmitCondition_10 c = need as SubmitCondition_10;
			return Line(I18nMessagesManager.gettext("收集") + ItemName(c.gemId), cur, c.gemCount);
		} else if (need is SubmitCondition_11) {
			SubmitCondition_11 c = need as SubmitCondition_11;
			return Line(I18nMessagesManager.gettext("挑战") + Name(c.tollgateName), cur, c.tollgateCount);
		} else if (need is SubmitCondition_12) {
			SubmitCondition_12 c = need as SubmitCondition_12;
			return Line(I18nMessagesManager.gettext("战胜") + Name(c.tollgateName), cur, c.tollgateWinCount);
		} else if (need is SubmitCondition_13) {
			SubmitCondition_13 c = need as SubmitCondition_13;
			return Line(I18nMessagesManager.gettext("与") + NpcName(c.npcId) + I18nMessagesManager.gettext("对话"), cur, c.talkCount);
		} else if (need is SubmitCondition_14) {
			SubmitCondition_14 c = need as SubmitCondition_14;
			// A total of 1 shows no count, so this line is green only once currentCount reaches 1.
			// The same holds for the other kinds passing 1.
			return Line(I18nMessagesManager.gettext("前往") + Place(c.sceneId, c.description), cur, 1);
		} else if (need is SubmitCondition_17) {
			return Line(I18nMessagesManager.gettext("回答问题"), cur, 1);
		} else if (need is SubmitCondition_18) {
			SubmitCondition_18 c = need as SubmitCondition_18;
			return Line(string.Format(I18nMessagesManager.gettext("{0}升到{1}星"), Name(c.equipment != null ? c.equipment.name : null), c.starCount), cur, 1);
		} else if (need is SubmitCondition_19) {
			SubmitCondition_19 c = need as SubmitCondition_19;
			return Line(string.Format(I18nMessagesManager.gettext("{0}升到{1}星"), Name(c.equipment != null ? c.equipment.name : null), c.star), cur, 1);
		} else if (need is SubmitCondition_20) {
			return Line(I18nMessagesManager.gettext("护送"), cur, (need as SubmitCondition_20).escortCount);
		} else if (need is SubmitCondition_22) {
			return Line(I18nMessagesManager.gettext("获得金币"), cur, (need as SubmitCondition_22).gold);
		} else if (need is SubmitCondition_23) {
			SubmitCondition_23 c = need as SubmitCondition_23;
			return Line(I18nMessagesManager.gettext("击败") + Name(c.npcMonster != null ? c.npcMonster.name : null), cur, c.winCount);
		} else if (need is SubmitCondition_24) {
			SubmitCondition_24 c = need as SubmitCondition_24;
			return Line(I18nMessagesManager.gettext("采集") + Name(c.npcCollection != null ? c.npcCollection.name : null), cur, c.itemCount);
		} else if (need is SubmitCondition_25) {
			SubmitCondition_25 c = need as SubmitCondition_25;
			return Line(I18nMessagesManager.gettext("收集") + Name(c.item != null ? c.item.name : null), cur, c.itemCount);
		} else if (need is SubmitCondition_26) {
			SubmitCondition_26 c = need as SubmitCondition_26;
			return Line(I18nMessagesManager.gettext("与") + NpcName(c.npcId) + I18nMessagesManager.gettext("对话"), cur, c.talkCount);
		} else if (need is SubmitCondition_27) {
			SubmitCondition_27 c = need as SubmitCondition_27;
			// A non-empty description on the condition replaces the collection object's name.
			string name = !string.IsNullOrEmpty(c.description) ? c.description : (c.npcCollection != null ? c.npcCollection.name : null);
			return Line(I18nMessagesManager.gettext("采集") + Name(name), cur, c.itemCount);
		} else if (need is SubmitCondition_28) {
			SubmitCondition_28 c = need as SubmitCondition_28;
			return Line(string.Format(I18nMessagesManager.gettext("拥有{0}妖灵"), Name(c.race != null ? c.race.name : null)), cur, c.petCount);
		} else if (need is SubmitCondition_29) {
			SubmitCondition_29 c = need as SubmitCondition_29;
			return Line(string.Format(I18nMessagesManager.gettext("拥有{0}品阶妖灵"), c.level), cur, c.petCount);
		} else if (need is SubmitCondition_30) {
			SubmitCondition_30 c = need as SubmitCondition_30;
			return Line(I18nMessagesManager.gettext("学会技能") + Name(c.skill != null ? c.skill.name : null), cur, c.skillCount);
		} else if (need is SubmitCondition_31) {
			SubmitCondition_31 c = need as SubmitCondition_31;
			return Line(I18nMessagesManager.gettext("学会特技") + Name(c.trick != null ? c.trick.name : null), cur, 1);
		} else if (need is SubmitCondition_32) {
			SubmitCondition_32 c = need as SubmitCondition_32;
			return Line(I18nMessagesManager.gettext("拥有") + Name(c.pet != null ? c.pet.name : null), cur, c.petCount);
		} else if (need is SubmitCondition_33) {
			SubmitCondition_33 c = need as SubmitCondition_33;
			return Line(string.Format(I18nMessagesManager.gettext("在{0}使用{1}"), Place(c.sceneId, c.description), ItemName(c.propsId)), cur, c.applyCount);
		} else if (need is SubmitCondition_34) {
			SubmitCondition_34 c = need as SubmitCondition_34;
			return Line(I18nMessagesManager.gettext("通关") + CopyName(c.copyId), cur, c.passCount);
		} else if (need is SubmitCondition_35) {
			SubmitCondition_35 c = need as SubmitCondition_35;
			return Line(I18nMessagesManager.gettext("通关") + CopyName(c.copyId), cur, c.passCount);
		} else if (need is SubmitCondition_36) {
			SubmitCondition_36 c = need as SubmitCondition_36;
			return Line(I18nMessagesManager.gettext("鉴定") + Name(c.equipment != null ? c.equipment.name : null), cur, c.identifyCount);
		} else if (need is SubmitCondition_37) {
			SubmitCondition_37 c = need as SubmitCondition_37;
			return Line(I18nMessagesManager.gettext("洗炼") + Name(c.equipment != null ? c.equipment.name : null), cur, c.refreshCount);
		} else if (need is SubmitCondition_38) {
			SubmitCondition_38 c = need as SubmitCondition_38;
			return Line(string.Format(I18nMessagesManager.gettext("{0}升到{1}星"), Name(c.equipment != null ? c.equipment.name : null), c.starCount), cur, 1);
		} else if (need is SubmitCondition_39) {
			return Line(I18nMessagesManager.gettext("护送"), cur, (need as SubmitCondition_39).escortCount);
		} else if (need is SubmitCondition_40) {
			return Line(description, cur, (need as SubmitCondition_40).count);
		} else if (need is SubmitCondition_41) {
			return Line(I18nMessagesManager.gettext("战胜"), cur, (need as SubmitCondition_41).winCount);
		} else if (need is SubmitCondition_15) {
			return Line(description, cur, (need as SubmitCondition_15).count);
		} else if (need is SubmitCondition_16) {
			return Line(description, cur, (need as SubmitCondition_16).count);
		}
		// No count is shown here. The status is compared numerically, so any status number at or
		// above PlayerMissionStatus_Submitable colours the description green.
		return Color(description, missionDto != null && missionDto.status >= PlayerMissionDto.PlayerMissionStatus_Submitable);
	}

	/// <summary>
	/// "text (cur/total)", cur capped at total; a total of 1 or less shows no count.
	/// </summary>
	private static string Line(string text, int cur, int total)
	{
		// Capping keeps extra progress from showing past the goal: cur 7 with total 5 becomes
		// "(5/5)".
		if (cur > total) {
			cur = total;
		}
		// Done is judged after the cap. A total of 0 or less with cur 0 is already done, so the
		// line is green and shows no count.
		bool done = cur >= total;
		// For example, cur 2 and total 3 give "text (2/3)".
		if (total > 1) {
			text = text + " (" + cur + "/" + total + ")";
		}
		return Color(text, done);
	}

	private static string Color(string text, bool done)
	{
		// For example, Color("x", true) returns "[4bff39]x[-]".
		return "[" + (done ? DONE_COLOR : OPEN_COLOR) + "]" + text + "[-]";
	}

	/// <summary>
	/// A missing name leaves only the verb or the surrounding format text in the line.
	/// </summary>
	private static string Name(string name)
	{
		return string.IsNullOrEmpty(name) ? string.Empty : name;
	}

	private static string ItemName(int itemId)
	{
		// An id with no cached GeneralItem gives an empty name rather than an error.
		GeneralItem item = DataCache.getDtoByCls<GeneralItem>(itemId);
		return item != null ? Name(item.name) : string.Empty;
	}

	private static string NpcName(int npcId)
	{
		// Same lookup as ItemName, for Npc entries; it is used by both talk kinds.
		Npc npc = DataCache.getDtoByCls<Npc>(npcId);
		return npc != null ? Name(npc.name) : string.Empty;
	}

	private static string CopyName(int copyId)
	{
		// Same lookup for Copy entries; an unknown copy id leaves "通关" alone.
		Copy copy = DataCache.getDtoByCls<Copy>(copyId);
		return copy != null ? Name(copy.name) : string.Empty;
	}

	/// <summary>
	/// The condition's own description, else the scene's name.
	/// </summary>
	private static string Place(int sceneId, string description)
	{
		// The condition's description wins even when the scene exists in DataCache.
		if (!string.IsNullOrEmpty(description)) {
			return description;
		}
		// With no description, an unknown scene id yields an empty place name.
		SceneMap map = DataCache.getDtoByCls<SceneMap>(sceneId);
		return map != null ? Name(map.name) : string.Empty;
	}
}
