/*
 * Builds the tooltip for a general item: name, then type, level and overlay tip, then description,
 * then price, with a spacer row between each group.
 */
using cn.gecko.player.msg;
using UnityEngine;

class OtherTipGroup : ItemBaseTipGroup
{
    public OtherTipGroup () : base ()
    {

    }

    protected override void initUI (PackItemDto itemDto, com.obrevel.xy.modules.pet.dto.PetDto pet, bool needToShowRaritys = false)
    {
        addName (itemDto);
        addSpaceHeight ();

        addType (itemDto);
        addlevel (itemDto);
        addoverlayTip (itemDto);
        addSpaceHeight ();

        addDesc (itemDto);
        addSpaceHeight ();

        addPrice (itemDto);
    }
}
