/*
 * TrickParam subclass that carries a single triggerTrickType code list.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.trick
{
	public class TrickParam_5 : TrickParam
	{

		public List<int> triggerTrickType;
	}
}
