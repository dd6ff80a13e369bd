/*
 * Moves an area map response between its domain object and its protobuf wire message. The
 * base-class response fields go through GeneralResponseConverter, and each scene goes through
 * AreaMapSceneDtoConverter into a new object. The five scalar fields, including transimitTimes,
 * are copied as they are. fillFrom replaces the target's scene list, while fillInto appends to the
 * message's existing list.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.scene.dto.AreaMapDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentAreaMapDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class AreaMapDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.scene.dto.AreaMapDto target, AreaMapDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A wire message without a parent part leaves the target's base-class fields
				// untouched.
				if (source.parentAreaMapDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentAreaMapDto);
				}
				if (source.scenes != null)
				{
					// A fresh list replaces the old one, so a message with four scenes yields
					// exactly four target scenes.
					List<global::com.obrevel.xy.modules.scene.dto.AreaMapSceneDto> list = new List<global::com.obrevel.xy.modules.scene.dto.AreaMapSceneDto>();
					target.scenes = list;
					foreach (AreaMapSceneDto cur in source.scenes)
					{
						global::com.obrevel.xy.modules.scene.dto.AreaMapSceneDto value = new global::com.obrevel.xy.modules.scene.dto.AreaMapSceneDto();
						AreaMapSceneDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					// A null wire list gives an empty list, which keeps target.scenes non-null.
					target.scenes = new List<global::com.obrevel.xy.modules.scene.dto.AreaMapSceneDto>();
				}
				target.showTransmit = source.showTransmit;
				target.transmitCd = source.transmitCd;
				target.areaMapId = source.areaMapId;
				target.sceneId = source.sceneId;
				target.transimitTimes = source.transimitTimes;
			}

			public static void fillInto(global::com.obrevel.xy.modules.scene.dto.AreaMapDto source, AreaMapDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent part is reused if it is present, and created otherwise, before its
				// fields are written.
				if (target.parentAreaMapDto == null)
				{
					target.parentAreaMapDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentAreaMapDto);
				if (source.scenes != null)
				{
					// Scenes are appended to the current wire list, so reusing a filled message
					// repeats the earlier scenes.
					foreach (global::com.obrevel.xy.modules.scene.dto.AreaMapSceneDto cur in source.scenes)
					{
						AreaMapSceneDto msg = new AreaMapSceneDto();
						AreaMapSceneDtoConverter.fillInto(cur, msg);
						target.scenes.Add(msg);
					}
				}
				// The scalars are copied after the scenes in both directions, and that order does
				// not change the result.
				target.showTransmit = source.showTransmit;
				target.transmitCd = source.transmitCd;
				target.areaMapId = source.areaMapId;
				target.sceneId = source.sceneId;
				target.transimitTimes = source.transimitTimes;
			}
		}
	}
}
