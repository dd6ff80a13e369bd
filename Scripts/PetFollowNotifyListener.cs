/// <summary>
/// Records in PetFollowModel which pet follows a player, then lets PetFollowModel show or hide that
/// pet using the whole PetFollowNotify; the id is set before visibility is decided.
/// </summary>
public class PetFollowNotifyListener: BaseDtoListener
	{
		
		public PetFollowNotifyListener ()
		{
		}
		
		protected override System.Type getDtoClass ()
		{
			return 	typeof(com.obrevel.xy.modules.pet.dto.PetFollowNotify);
		}
		
		public override void process (object dto)
		{
			com.obrevel.xy.modules.pet.dto.PetFollowNotify message = dto as com.obrevel.xy.modules.pet.dto.PetFollowNotify;
			
			PetFollowModel.Instance.SetPlayerFollowPetId (message.playerId, message.petId);
			PetFollowModel.Instance.SetShowOrHidePetFollow (message);
		}
	}
