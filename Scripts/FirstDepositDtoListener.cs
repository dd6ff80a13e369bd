/*
 * Casts each FirstDepositDto push to its type and makes no change to any model or view.
 */
using System;
using com.obrevel.xy.modules.player.dto;
/// <summary>
/// 首次充值活动
/// </summary>
internal class FirstDepositDtoListener : BaseDtoListener
{
	public FirstDepositDtoListener ()
	{
	}

	protected override Type getDtoClass ()
	{
		return	typeof(FirstDepositDto);
	}

	public override void process (object dto)
	{
		FirstDepositDto notify = dto as FirstDepositDto;
	}
}
