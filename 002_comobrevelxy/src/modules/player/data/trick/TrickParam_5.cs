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


namespace com.obrevel.xy.modules.player.data.trick
{
	/// <summary>
	/// Holds trick type values taken from the TrickType numbers in Trick.
	/// </summary>
	public class TrickParam_5 : TrickParam
	{

		public List<int> triggerTrickType;
	}
}
