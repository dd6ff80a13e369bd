/*
 * Copies a maze scene between its model and its protobuf message, one method per direction.
 * fillFrom reads a received message into the model, and fillInto writes the model into a message.
 * Both methods check their arguments first, then pass the base-scene part to SceneDtoConverter,
 * and only then copy the four maze fields.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.maze.dto.MazeSceneDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through SceneDtoConverter into parentMazeSceneDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class MazeSceneDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.maze.dto.MazeSceneDto target, MazeSceneDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A message with no parent part leaves the model's base-scene fields as they were,
				// and only the maze fields are overwritten.
				if (source.parentMazeSceneDto != null)
				{
					SceneDtoConverter.fillFrom(target, source.parentMazeSceneDto);
				}
				target.expireAt = source.expireAt;
				target.delayTimes = source.delayTimes;
				target.currentLayer = source.currentLayer;
				target.maxLayer = source.maxLayer;
			}

			public static void fillInto(global::com.obrevel.xy.modules.maze.dto.MazeSceneDto source, MazeSceneDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// SceneDtoConverter.fillInto needs an existing parent message to write into; one
				// already present is reused, not replaced.
				if (target.parentMazeSceneDto == null)
				{
					target.parentMazeSceneDto = new SceneDto();
				}
				SceneDtoConverter.fillInto(source, target.parentMazeSceneDto);
				target.expireAt = source.expireAt;
				target.delayTimes = source.delayTimes;
				target.currentLayer = source.currentLayer;
				target.maxLayer = source.maxLayer;
			}
		}
	}
}
