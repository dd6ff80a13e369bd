/*
 * Lays out up to four seat buttons around a resource NPC and gives each one its seat data. SetData
 * positions the buttons by seat count, then fills the first min(seats, buttons) of them with their
 * seat and index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.scene.dto;

	public class GuildBattleResourceCollectOptController : MonoBehaviour
	{
		public List<GuildBattleResourceCollectOptCell> btnList;

		private ResourceNpcStateDto _stateDto = null;
		
		public GuildBattleResourceCollectOptController ()
		{
			
		}
		public void SetData(ResourceNpcStateDto stateDto)
		{
			_stateDto = stateDto;
			
			// Limits the fill loop so it never goes past either the seat list or the button list.
			int min = System.Math.Min(stateDto.seats.Count, btnList.Count);
			// The switch indexes btnList[0] to [3], so btnList needs at least four entries. One or
			// two seats stack vertically, three form a triangle and four a square. Any other
			// count, including zero, hides all four buttons.
			switch(stateDto.seats.Count)
			{
			case 1:
				btnList[0].SetLocalPosition(0,75,0);
				btnList[1].SetActive(false);
				btnList[2].SetActive(false);
				btnList[3].SetActive(false);
				break;
			case 2:
				btnList[0].SetLocalPosition(0,75,0);
				btnList[1].SetLocalPosition(0,-75,0);
				btnList[2].SetActive(false);
				btnList[3].SetActive(false);
				break;
			case 3:
				btnList[0].SetLocalPosition(-60,60,0);
				btnList[1].SetLocalPosition(60,60,0);
				btnList[2].SetLocalPosition(0,-75,0);
				btnList[3].SetActive(false);
				break;
			case 4:
				btnList[0].SetLocalPosition(-60,60,0);
				btnList[1].SetLocalPosition(60,60,0);
				btnList[2].SetLocalPosition(60,-60,0);
				btnList[3].SetLocalPosition(-60,-60,0);
				break;
			default:
				btnList[0].SetActive(false);
				btnList[1].SetActive(false);
				btnList[2].SetActive(false);
				btnList[3].SetActive(false);
				break;
			}
			for(int i = 0 ;i < min; ++i)
			{
				btnList[i].SetData(stateDto.seats[i],i);
			}
		}
		void OnClose()
		{
			ProxyGuildModule.CloseGuildBattleResourceCollectOpt();
		}
	}
