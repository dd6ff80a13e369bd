/*
 * TrickParam subclass that carries a single list of buffId values.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.trick
{
	public class TrickParam_2 : TrickParam
	{

		public List<int> buffId;
	}
}
