/*
 * Converts a skill parameter between its domain object and its wire message in both directions.
 * fillFrom reads the message into the object, and fillInto writes the object into the message.
 * Both hand the base-class fields to LogicParamAdapterConverter.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.SkillParam
		/// to and from its wire message, field by field.
		/// The base-class fields go through LogicParamAdapterConverter into parentSkillParam,
		/// which fillInto creates when absent.
		/// </summary>
		public static class SkillParamConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.SkillParam target, SkillParam source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When the message has no base part, the target's base-class fields keep the
				// values they already had.
				if (source.parentSkillParam != null)
				{
					LogicParamAdapterConverter.fillFrom(target, source.parentSkillParam);
				}
				target.probability = source.probability;
				target.targetExtarHp = source.targetExtarHp;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.SkillParam source, SkillParam target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Creating the nested message first gives the base converter a non-null target. An
				// existing nested message is reused, not replaced.
				if (target.parentSkillParam == null)
				{
					target.parentSkillParam = new LogicParamAdapter();
				}
				LogicParamAdapterConverter.fillInto(source, target.parentSkillParam);
				target.probability = source.probability;
				// A null string is skipped here, so the message keeps its earlier value. fillFrom,
				// by contrast, copies null through.
				if (source.targetExtarHp != null)
				{
					target.targetExtarHp = source.targetExtarHp;
				}
			}
		}
	}
}
