using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static partial class NewGuyBenefitGoldConfigConverter
		{
			/// <summary>
			/// From the message type back to the config model, the direction the dispatch switch
			/// calls when a config arrives.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.NewGuyBenefitGoldConfig target, NewGuyBenefitGoldConfig source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.gold = source.gold;
			}
		}
	}
}
