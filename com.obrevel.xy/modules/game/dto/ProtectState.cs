/*
 * A GameVideoTargetState subtype that adds a protectId held as a String rather than an int, with
 * no lookup attached.
 */
using System;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.goods.dto;
using com.obrevel.xy.modules.player.dto;



namespace com.obrevel.xy.modules.game.dto
{
	public class ProtectState : GameVideoTargetState
	{
		public String protectId;
		
	}
}
