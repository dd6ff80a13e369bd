/*
 * Builds the tooltip for a treasure item in the same order as the general item tooltip, plus an
 * extra line naming where the treasure is hidden. That location comes from looking up the treasure
 * id for the item's unique id, fetching the cached treasure record and formatting its scene and
 * province names.
 */
using cn.gecko.player.msg;
using UnityEngine;
using com.obrevel.xy.modules.treasure.data;

class TreasureTipGroup : ItemBaseTipGroup
{
    public TreasureTipGroup () : base ()
    {
    }

    protected override void initUI (PackItemDto itemDto, com.obrevel.xy.modules.pet.dto.PetDto pet, bool needToShowRaritys = true)
    {
        addName (itemDto);
        addSpaceHeight ();

        addType (itemDto);
        addlevel (itemDto);
        addoverlayTip (itemDto);
        addSpaceHeight ();

        addDesc (itemDto);
        addTreasureUsedDesc (itemDto);
        addSpaceHeight ();

        addPrice (itemDto);
    }


    private void addTreasureUsedDesc (PackItemDto itemDto)
    {
        int treasureId = TreasureManager.Instance.GetTreasureIdByUniqueId (itemDto.uniqueId);
        // When the lookup returns 0 or no cached record exists, both the location line and its
        // spacer are skipped.
        if (treasureId != 0) {
            com.obrevel.xy.modules.treasure.data.Treasure petTreasure = DataCache.getDtoByCls<com.obrevel.xy.modules.treasure.data.Treasure> (treasureId);
            if (petTreasure != null) {
                addSpaceHeight ();
                string description = GetTreasureDescription (petTreasure);
                addRichText (I18nMessagesManager.gettext ("藏宝点:"), "FFFFFF", description, "FED36A");
            }
        }
    }

    public static string GetTreasureDescription (com.obrevel.xy.modules.treasure.data.Treasure treasure)
    {
        string result = string.Empty;
        // With no province map, the result is only the scene name.
        if (treasure.scene.provinceMap != null) {
            string provinceStr = treasure.scene.provinceMap.name;
            string cityStr = treasure.scene.name;
            // Example: scene "Harbor" in province "Coast" yields "Coast" + translated joiner +
            // "Harbor". When both names match, only the name is shown, so it is not repeated.
            if (provinceStr != cityStr) {
                result = provinceStr + I18nMessagesManager.gettext ("的");
            }
        }
        result += treasure.scene.name;
        return result;
    }
}
