/// <summary>
/// 妖灵图鉴更新通知
/// </summary>
public class PetIllustrationNotifyListener : BaseDtoListener
	{
		
		public PetIllustrationNotifyListener ()
		{
		}
		
		protected override System.Type getDtoClass ()
		{
			return 	typeof(com.obrevel.xy.modules.player.dto.PetIllustrationNotify);
		}
		
		public override void process (object dto)
		{
			com.obrevel.xy.modules.player.dto.PetIllustrationNotify message = dto as com.obrevel.xy.modules.player.dto.PetIllustrationNotify;
			// Sends the whole notify, with true as the second argument, to the illustration model,
			// which is fetched fresh from IllustrationManager on each push.
			IllustrationManager.Instance.GetIllustrationModel ().UpDatePetIllustration (message, true);
		}
	}
