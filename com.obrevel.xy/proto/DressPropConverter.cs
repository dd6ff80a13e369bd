using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.DressProp
		/// to and from its wire message, field by field.
		/// The base-class fields go through PropsConverter into parentDressProp,
		/// which fillInto creates when absent.
		/// </summary>
		public static class DressPropConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.DressProp target, DressProp source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentDressProp != null)
				{
					PropsConverter.fillFrom(target, source.parentDressProp);
				}
				target.dressId = source.dressId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.DressProp source, DressProp target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentDressProp == null)
				{
					target.parentDressProp = new Props();
				}
				PropsConverter.fillInto(source, target.parentDressProp);
				target.dressId = source.dressId;
			}
		}
	}
}
