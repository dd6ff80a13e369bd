using cn.gecko.client.logic.spell;
using cn.gecko.client.logic.spell.spell;
using TSS.display;
using TSS.global;
using TSS.logic.swf.husky.global;
using TSS.logic.swf.husky.wing.dialog;
using TSS.logic.swf.husky.wing.singal;
using TSS.logic.swf.husky.wing.tool;
using TSS.loutain.components.collection;
using TSS.module.common.data;


namespace com.obrevel.xy.modules.player.data.talent
{
	/// <summary>
	/// Holds a buff with its round count and probability, plus separate values for success and
	/// failure.
	/// </summary>
	public class TalentGradeParam_3 : TalentGradeParam
	{

		public int buffId;
		public int round;
		public int probability;
		public int effect;
		public int failedEffect;
	}
}
