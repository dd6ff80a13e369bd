/*
 * Applies pet level-ups. The cage gets the new pet data, an analytics event records the grade, and
 * the skill guide opens when the pet is grade 3 or higher and can afford a next skill step. The
 * two static helpers count unspent skill points and test each skill series' next step against
 * them.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;

//宠物升级的监听
public class PetUpgradeNotifyListener : BaseDtoListener
	{
		public PetUpgradeNotifyListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return 	typeof(PetUpgradeNotify);
		}
		
		public override void process (object dto)
		{
			PetUpgradeNotify notify = dto as PetUpgradeNotify;
			
			PetCageModel.Instance.UpdateSimplePet (notify.playerPet);
			if (AppManager.DebugMode) {
				TipManager.AddGreenTip ("PetUpgradeNotify " + notify.playerPet.id+" " + I18nMessagesManager.gettext ("宠物从") + notify.oldGrade + I18nMessagesManager.gettext ("升级到") + notify.playerPet.grade);
			}
		
			PetDto petDto = PetCageModel.Instance.GetPetDto (notify.playerPet.id);
			if (petDto != null) {
				UmengAnalyticsHelper.onEvent (I18nMessagesManager.gettext ("妖灵等级"), "Lv_" + notify.playerPet.grade, petDto.pet.name);
				if (GetPetCanLearnSkillNeedPoint (petDto) && notify.playerPet.grade >= 3) {
					PetCageModel.Instance.CurrPet = petDto;
					GuideManager.Instance.ActivePetLearnSkillGuide (true, false);
				}
			}
			PlayerModel.Instance.UpdatePetInfo ();
			//如果宠物在我的妖力阵容中，需要判断妖力阵容的1、2、3、4技能是不是全部点亮
			if (petDto == null)
				return;
			if (PetLineupSkillUIInfoModel.Instance.JugdePetInLineup (petDto.id)) {
				PetLineupSkillUIInfoModel.Instance.JudgePetSkillAllInLineup ();
			}
		}

		/// <summary>
		/// Unspent points are the pet's total minus what its series hold; a total of 10 with series
		/// holding 3 and 4 points returns 3.
		/// </summary>
		public static int GetPetRemainderSkillPoint (PetDto petDto)
		{
			int skillPointTemp = 0;
			foreach (SkillSeriesDto skillSeriesDto in petDto.petSkillDto.skillSeriesDtos) {
				skillPointTemp = skillPointTemp + skillSeriesDto.skillPoint;
			}
			return petDto.skillPoint - skillPointTemp;
		}


		public static bool GetPetCanLearnSkillNeedPoint (PetDto petDto)
		{
			List<SkillSeriesDto> skillSeriesDtos = petDto.petSkillDto.skillSeriesDtos;
			for (int index = 0; index < skillSeriesDtos.Count; index++) {
				for (int skillpointIndex = 0; skillpointIndex < skillSeriesDtos [index].skillSeries.skillPoint.Count; skillpointIndex++) {
					// The first threshold above the series' points is its next step, and its cost
					// is the gap from the previous threshold: thresholds 2, 5 and 9 with 3 points
					// cost 5 - 2 = 3.
					if (skillSeriesDtos [index].skillSeries.skillPoint [skillpointIndex] > skillSeriesDtos [index].skillPoint) {
						int skillTemp = 0;
						if (skillpointIndex > 0) {
							//可以学习的妖灵升级所需要的点数
							skillTemp = skillSeriesDtos [index].skillSeries.skillPoint [skillpointIndex] - skillSeriesDtos [index].skillSeries.skillPoint [skillpointIndex - 1];
						} else {
							//可以学习的妖灵升级所需要的点数
							skillTemp = skillSeriesDtos [index].skillSeries.skillPoint [skillpointIndex];
						}

						if (skillTemp <= GetPetRemainderSkillPoint (petDto)) {
							return true;
						} else {
							// An unaffordable step ends the check for this series; only the last
							// series returns false here, and the others move on through break.
							if (index == skillSeriesDtos.Count - 1) {
								return false;
							} else {
								break;
							}
						}
					}
				}
			}
			return false;
		}
	}
