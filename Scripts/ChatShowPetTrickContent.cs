/*
 * Fills the trick page from a PetDto. SetPet clears the shown trick and every slot, then fills
 * slots in order from the pet's trick ids, pairing each with the grade at the same index. The
 * first slot is selected when it holds a trick, and SelectTrick keeps a single selected slot.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.pet.dto;

/// <summary>
/// Special abilities (tricks) of a pet shown in chat: one slot per trick of the pet with its
/// level; the selected slot's name and description show below. Read only, like the player's own
/// trick page.
/// </summary>
public class ChatShowPetTrickContent : MonoBehaviour
{
    public TrickItem[] TrickItemArray;
    public UILabel petNameLbl;
    public UILabel petLVLbl;
    public UILabel trickNameLbl;
    public UILabel trickExplainLal;

    private TrickItem _selected;

    public void SetPet(PetDto petDto)
    {
        petNameLbl.text = AppUtils.createColorText(petDto.name, AppUtils.GetColorByPetQuality(petDto));
        petLVLbl.text = "Lv " + petDto.grade;
        _selected = null;
        ShowTrick(null, 0);
        for (int i = 0; i < TrickItemArray.Length; i++)
        {
            TrickItemArray[i].SetTrickNull();
        }
        // Tricks past the slot count are not shown. A missing grade counts as 0, which ShowTrick
        // prints with no level.
        for (int i = 0, imax = petDto.pet.trickId.Count; i < imax && i < TrickItemArray.Length; i++)
        {
            Trick trick = DataCache.getDtoByCls<Trick>(petDto.pet.trickId[i]);
            int trickGrade = i < petDto.pet.trickGrade.Count ? petDto.pet.trickGrade[i] : 0;
            // An id with no cached Trick leaves its slot empty, and later slots still fill.
            if (trick != null && TrickItemArray[i] != null)
            {
                NGUITools.AddWidgetCollider(TrickItemArray[i].gameObject);
                TrickItemArray[i].SetSprite(trick, trickGrade, SelectTrick);
            }
        }
        if (TrickItemArray.Length > 0 && TrickItemArray[0].GetTrick() != null)
        {
            SelectTrick(TrickItemArray[0]);
        }
    }

    private void SelectTrick(TrickItem item)
    {
        // Unmarks the previous slot before marking the new one, so only one slot shows as
        // selected.
        if (_selected != null)
        {
            _selected.SetSelect(false);
        }
        _selected = item;
        _selected.SetSelect(true);
        ShowTrick(item.GetTrick(), item.GetGrade());
    }

    private void ShowTrick(Trick trick, int trickGrade)
    {
        if (trick == null)
        {
            trickNameLbl.text = string.Empty;
            trickExplainLal.text = string.Empty;
            return;
        }
        trickNameLbl.text = "[f8c460]" + trick.name + "[-] " + (trickGrade > 0 ? "Lv" + trickGrade : string.Empty);
        trickExplainLal.text = trick.description;
    }
}
