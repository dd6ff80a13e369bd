/*
 * Passes each PetIntimateNotify whole to PetCageModel.upDateIntimate; nothing else is read or
 * changed here.
 */
using System;
using com.obrevel.xy.modules.pet.dto;

public class PetIntimateNotifyListener : BaseDtoListener
	{
	
		public PetIntimateNotifyListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return 	typeof(PetIntimateNotify);
		}
		
		public override void process (object dto)
		{
			PetIntimateNotify notify = dto as PetIntimateNotify;
			PetCageModel.Instance.upDateIntimate (notify);
		}
	}
