using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

/// <summary>
/// Root of a lineup slot prefab (PetLineupCellParent): the lineup pages move this object and set
/// the slot through it; the clickable cell is its child mPetLineupCell.
/// </summary>
public class PetLineupCellParent : MonoBehaviour
{
    public PetLineupCell mPetLineupCell;

    public void SetData(PetDto dto, int index_, bool isFirst_, PetLineupCell.OnPetLineupCellClicked onClicked_, bool selected_)
    {
        mPetLineupCell.SetData(dto, index_, isFirst_, onClicked_, selected_);
    }

    public void SetPetLineupCellData(PetDto dto)
    {
        mPetLineupCell.SetPet(dto);
    }
}
