using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

/// <summary>
/// One slot of the pet lineup: the pet's face, name and level, or the empty slot sign. A click
/// reports the pet's id (null for an empty slot), the slot index (-1 for a slot covered by a
/// wider pet) and whether the slot is in the first team or on the bench. bounds are the widgets'
/// bounds, wider for a pet that takes more than one slot.
/// </summary>
public class PetLineupCell : MonoBehaviour
{
    public delegate void OnPetLineupCellClicked(string petId_, int index_, bool isFirst_);

    public UITexture faceView;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public GameObject emptySprite;
    public GameObject selectSprite;

    public int index = -1;

    private PetDto _dto;
    private bool _isFirst;
    private OnPetLineupCellClicked _onClicked;

    public Bounds bounds
    {
        get { return NGUIMath.CalculateRelativeWidgetBounds(transform); }
    }

    public void SetData(PetDto dto, int index_, bool isFirst_, OnPetLineupCellClicked onClicked_, bool selected_)
    {
        index = index_;
        _isFirst = isFirst_;
        _onClicked = onClicked_;
        SetPet(dto);
        if (selectSprite != null)
        {
            selectSprite.SetActive(selected_);
        }
    }

    public void SetPet(PetDto dto)
    {
        if (_dto != null && faceView != null)
        {
            PetFaceIcon1Loader.Instance.UnLoad(_dto.petId);
        }
        _dto = dto;
        bool hasPet = dto != null;
        if (faceView != null)
        {
            faceView.gameObject.SetActive(hasPet);
            if (hasPet)
            {
                PetFaceIcon1Loader.Instance.LoadToUITexture(faceView, dto.petId);
            }
        }
        if (nameLabel != null)
        {
            nameLabel.text = hasPet ? dto.name : string.Empty;
        }
        if (levelLabel != null)
        {
            levelLabel.text = hasPet ? "Lv" + dto.grade : string.Empty;
        }
        if (emptySprite != null)
        {
            emptySprite.SetActive(!hasPet);
        }
    }

    void OnClick()
    {
        if (_onClicked != null)
        {
            _onClicked(_dto != null ? _dto.id : null, index, _isFirst);
        }
    }

    void OnDestroy()
    {
        if (_dto != null && faceView != null)
        {
            PetFaceIcon1Loader.Instance.UnLoad(_dto.petId);
        }
    }
}
