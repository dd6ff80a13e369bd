using cn.gecko.player.msg;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;

/// <summary>
/// Writes the description of a bag item into a label, with the tip group of the item's kind:
/// equipment (compared with what the given pet wears), gem, or any other item. needToShowRaritys
/// adds the description, price and rarity lines of the full tip.
/// </summary>
public class ItemTipManager
{
    private static readonly ItemTipManager instance = new ItemTipManager();

    public static ItemTipManager Instance
    {
        get { return instance; }
    }

    private ItemTipManager()
    {
    }

    public void showItem(PackItemDto itemDto, UILabel label, PetDto pet = null, bool needToShowRaritys = false)
    {
        if (label == null)
        {
            return;
        }
        if (itemDto == null || itemDto.item == null)
        {
            label.text = string.Empty;
            return;
        }
        ItemBaseTipGroup group;
        if (itemDto.item is Equipment)
        {
            group = new EquipmentTipGroup();
        }
        else if (itemDto.item is Gem)
        {
            group = new GemTipGroup();
        }
        else
        {
            group = new OtherTipGroup();
        }
        group.show(itemDto, label, pet, needToShowRaritys);
    }
}
