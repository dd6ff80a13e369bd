/*
 * Updates PetCageModel from a ShortPetDto push and then has PlayerModel refresh pet info; the cage
 * update always runs first.
 */
using System;
using com.obrevel.xy.modules.pet.dto;

public class ShortPetDtoListener : BaseDtoListener
	{

		public ShortPetDtoListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return 	typeof(ShortPetDto);
		}
		
		public override void process (object obj)
		{
			ShortPetDto notify = obj as ShortPetDto;
			PetCageModel.Instance.UpdateShortPet (notify);
			PlayerModel.Instance.UpdatePetInfo ();
		}
	}
