/*
 * Applies a full PetDto push to PetCageModel and, after that call returns, passes the same object
 * to the static onPetDtoUpdated delegate if one is set.
 */
using System;
using com.obrevel.xy.modules.pet.dto;

public class PetDtoNotifyListener : BaseDtoListener
	{
		
		public delegate void OnPetDtoUpdated (PetDto dto_);
		public static OnPetDtoUpdated onPetDtoUpdated;
	
		public PetDtoNotifyListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return 	typeof(PetDto);
		}
		
		public override void process (object dto)
		{
			PetDto notify = dto as PetDto;
			PetCageModel.Instance.UpDatePet (notify);
			if (onPetDtoUpdated != null) {
				onPetDtoUpdated (notify);
			}
		}
		
		
	}
