/// <summary>
/// Stores newly obtained pets in PetCageModel and lineup pets in PlayerModel. A non-empty pets list
/// is always stored, but it is first checked by traceTypeId: 303 gets no extra step, and 104, 4402
/// and 107 open the pet-get display with only the first pet. Any other id logs one analytics event
/// per pet, keyed name_level such as Fox_5, with the trace type name or a translated fallback.
/// Lineup pets are added one by one, and then UpdatePetInfo runs once.
/// </summary>
public class PetAddNotifyListener : BaseDtoListener
	{
		public PetAddNotifyListener ()
		{
		}
		
		protected override System.Type getDtoClass ()
		{
			return typeof(com.obrevel.xy.modules.pet.dto.PetAddNotify);
		}
		
		public override void process (object dto)
		{
			com.obrevel.xy.modules.pet.dto.PetAddNotify notify = dto as com.obrevel.xy.modules.pet.dto.PetAddNotify;
			if (notify.pets != null && notify.pets.Count > 0) {
				if (notify.traceTypeId != 303) {
					if (notify.traceTypeId == 104 || notify.traceTypeId == 4402 || notify.traceTypeId == 107) {
						com.obrevel.xy.modules.pet.dto.PetDto petDto = notify.pets [0];
						ProxyPetGetModule.OpenAndStart (petDto.pet, null);
					} else {
						foreach (com.obrevel.xy.modules.pet.dto.PetDto petDto in notify.pets) {
							if (notify.traceType != null) {
								UmengAnalyticsHelper.onEvent (I18nMessagesManager.gettext ("妖灵获得"), notify.traceType.name, petDto.pet.name + "_" + petDto.pet.level);
							} else {
								UmengAnalyticsHelper.onEvent (I18nMessagesManager.gettext ("妖灵获得"), I18nMessagesManager.gettext ("未知途径"), petDto.pet.name + "_" + petDto.pet.level);
							}
						}
					}
				}
				PetCageModel.Instance.addPet (notify.pets);
			}
			if (notify.lineupPets != null && notify.lineupPets.Count > 0) {
				for (int i=0; i<notify.lineupPets.Count; i++) {
					PlayerModel.Instance.addLineupPet (notify.lineupPets [i]);
				}
				PlayerModel.Instance.UpdatePetInfo ();
			}
		}
	}
