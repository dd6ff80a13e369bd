/*
 * A GameVideoTargetState subtype carrying a list of NumberEffectDto entries from the buff dto
 * module. The list is not initialised here, so it stays null until assigned.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.goods.dto;
using com.obrevel.xy.modules.player.dto;



using com.obrevel.xy.modules.buff.dto;

namespace com.obrevel.xy.modules.game.dto
{
	public class NumberEffectState : GameVideoTargetState
	{
		public List<NumberEffectDto> numberEffectDtos;
	}
}
