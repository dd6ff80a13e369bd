using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.TalentGradeParam
		/// to and from its wire message, field by field.
		/// The base-class fields go through LogicParamAdapterConverter into parentTalentGradeParam,
		/// which fillInto creates when absent.
		/// </summary>
		public static class TalentGradeParamConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.TalentGradeParam target, TalentGradeParam source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentTalentGradeParam != null)
				{
					LogicParamAdapterConverter.fillFrom(target, source.parentTalentGradeParam);
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.TalentGradeParam source, TalentGradeParam target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentTalentGradeParam == null)
				{
					target.parentTalentGradeParam = new LogicParamAdapter();
				}
				LogicParamAdapterConverter.fillInto(source, target.parentTalentGradeParam);
			}
		}
	}
}
