/*
 * Fills a pet-style cell for a scene boss. If the boss's config Npc is a monster, its style is
 * parsed as the pet id, and that pet's config drives the icon, level, quality and type sprites. A
 * kill-state marker appears for killed or escaped bosses only while at least half of the refresh
 * time remains.
 */
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.scene.data;
using UnityEngine;
using com.obrevel.xy.modules.scene.dto;

public class BossPetTextureCellPrefab : MonoBehaviour
{
    public UISprite levelSprte;
    public UISprite typeSprite;
    public UISprite qualitySprite;
    public UISprite killStateSprite;
    public UITexture petFaceIcon;


    public void SetBossPetTextrueCell(SceneBossDto sceneBossDto)
    {
        Npc dto = DataCache.getDtoByCls<Npc>(sceneBossDto.sceneBossId);
        if (dto == null)
        {
            return;
        }

        // Npc entries that are not monsters keep -1 as the pet id.
        var petID = -1;
        if(dto is NpcMonster)
        {
            // int.Parse throws if the style text is not a number.
            petID = int.Parse((dto as NpcMonster).style);
        }
        var status = sceneBossDto.status;

        var petDto = DataCache.getDtoByCls<Pet>(petID);
        if (petDto == null)
        {
            return;
        }
        PetFaceIcon1Loader.Instance.LoadToUITexture(petFaceIcon, petID);

        levelSprte.spriteName = petDto.level.ToString();

        qualitySprite.spriteName = AppUtils.GetPetQualityUIAtlasName(petDto);

        // Types other than 0 and 1 leave typeSprite in its previous state.
        if (petDto.type == 0 )
        {
            typeSprite.gameObject.SetActive(true);
            typeSprite.spriteName= "PetPhy";
        }
        else if( petDto.type == 1)
        {
            typeSprite.gameObject.SetActive(true);
            typeSprite.spriteName = "PetMagic";
        }

        if (killStateSprite == null)
        {
            return;
        }

        //杀死状态
        if (status == 1 || status == 0)
        {
            killStateSprite.gameObject.SetActive(false);
            
        }
        else
        {
            // Example: 3000 remaining of 10000 gives 0.3, so the marker is hidden, while 6000
            // shows it. Exactly half shows here, whereas BossListItem needs more than half.
            if (((float)sceneBossDto.refreshTimeRemain / (float)sceneBossDto.bossRefreshTime) < 0.5f)
            {
                killStateSprite.gameObject.SetActive(false);
                return;
            }

            killStateSprite.gameObject.SetActive(true);
            if (status == 3)
            {
                killStateSprite.spriteName = "runned";
                
            }
            else if (status == 2)
            {
                killStateSprite.spriteName = "killed";
            }
            else
            {
                killStateSprite.gameObject.SetActive(false);
            }
        }
    }
}
