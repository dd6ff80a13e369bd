/*
 * Passes each DepositNotify straight to PlayerModel.setDeposit, which receives the whole notify
 * object instead of single fields.
 */
using System;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 首充标记开启监听
/// </summary>
internal class DepositNotifyListener : BaseDtoListener
	{
		public DepositNotifyListener ()
		{
		}

		protected override Type getDtoClass ()
		{
			return	typeof(DepositNotify);
		}

		public override void process (object dto)
		{
			DepositNotify notify = dto as DepositNotify;
			PlayerModel.Instance.setDeposit (notify);
		}

		
	}
