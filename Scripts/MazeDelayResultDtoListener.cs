/*
 * Forwards MazeDelayResultDto pushes to the static _updateMazeDelayResultDto delegate.
 */
using System;
using com.obrevel.xy.modules.maze.dto;
/// <summary>
/// 副本状态通知
/// </summary>
public class MazeDelayResultDtoListener : BaseDtoListener
    {
		
		public delegate void UpdateMazeDelayResultDto (MazeDelayResultDto dto);
		/// <summary>
		/// This static delegate slot stays null until some code assigns a handler, and that handler
		/// is then invoked for every result.
		/// </summary>
		public static UpdateMazeDelayResultDto  _updateMazeDelayResultDto;
		
        public MazeDelayResultDtoListener ()
        {
        }
		
        protected override Type getDtoClass ()
        {
			return typeof(MazeDelayResultDto);
        }
		
        public override void process (object dto)
        {
				MazeDelayResultDto delayResultDto = dto as MazeDelayResultDto;
				
				// A message of another type casts to null and is dropped silently, without a log
				// entry.
				if (delayResultDto == null) {
						return;
				}
				if (_updateMazeDelayResultDto != null) {
						_updateMazeDelayResultDto (delayResultDto);
				}
        }
    }
