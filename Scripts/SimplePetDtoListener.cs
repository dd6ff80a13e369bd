/*
 * Writes each SimplePetDto push into PetCageModel and then refreshes PlayerModel's pet info, in
 * the same order the short-pet listener uses.
 */
using System;
using com.obrevel.xy.modules.pet.dto;
// simple pet dto 更新列表

public class SimplePetDtoListener : BaseDtoListener
	{
		public SimplePetDtoListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return 	typeof(SimplePetDto);
		}
		
		public override void process (object dto)
		{
			SimplePetDto notify = dto as SimplePetDto;
			PetCageModel.Instance.UpdateSimplePet (notify);
			PlayerModel.Instance.UpdatePetInfo ();
		}
	}
