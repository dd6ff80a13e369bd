using cn.gecko.client.logic.spell;
using cn.gecko.client.logic.spell.spell;
using TSS.display;
using TSS.global;
using TSS.logic.swf.husky.display;
using TSS.logic.swf.husky.effect;
using TSS.logic.swf.husky.global;
using TSS.logic.swf.husky.wing.dialog;
using TSS.logic.swf.husky.wing.singal;
using TSS.logic.swf.husky.wing.tool;
using TSS.loutain.components.collection;


namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// Base type for the per-type talent grade parameters; it adds no members to LogicParamAdapter.
	/// </summary>
	public class TalentGradeParam : LogicParamAdapter
	{
	}
}
