using System.Collections.Generic;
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
	/// The propertyId and effect lists are meant to be read by matching position.
	/// </summary>
	public class TalentGradeParam_2 : TalentGradeParam
	{

		public List<int> propertyId;
		public List<int> effect;
	}
}
