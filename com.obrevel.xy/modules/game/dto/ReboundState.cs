/*
 * A GameVideoTargetState subtype pairing a reboundId string with an hp integer; it only stores
 * these values and performs no lookup.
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
	public class ReboundState : GameVideoTargetState
	{
		public String reboundId;
		public int hp;
	}
}
