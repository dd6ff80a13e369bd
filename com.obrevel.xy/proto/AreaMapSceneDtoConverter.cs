/*
 * Copies one scene entry of an area map between the domain object and its wire message: its scene
 * id, its explored flag and the base-class response fields. The base-class fields go through
 * GeneralResponseConverter.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.scene.dto.AreaMapSceneDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentAreaMapSceneDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class AreaMapSceneDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.scene.dto.AreaMapSceneDto target, AreaMapSceneDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When the parent part is absent, the target's base-class fields stay as they
				// were.
				if (source.parentAreaMapSceneDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentAreaMapSceneDto);
				}
				target.sceneId = source.sceneId;
				target.explored = source.explored;
			}

			public static void fillInto(global::com.obrevel.xy.modules.scene.dto.AreaMapSceneDto source, AreaMapSceneDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// fillInto always writes a parent part, reusing one that is already present.
				if (target.parentAreaMapSceneDto == null)
				{
					target.parentAreaMapSceneDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentAreaMapSceneDto);
				target.sceneId = source.sceneId;
				target.explored = source.explored;
			}
		}
	}
}
