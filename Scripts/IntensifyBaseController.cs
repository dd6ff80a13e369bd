/*
 * Base class for the intensify panels. It holds the selected item object, an equipment object, an
 * optional pet id and a parent panel. Child tab panels point parent at the dialog, so
 * UpdateEquipmentDto climbs to the root first and then refreshes each level on the way back. Init
 * clears the state and subscribes to pet updates, and OnDestroy clears it and unsubscribes again.
 */
using UnityEngine;

/// <summary>
/// 强化界面的基类
/// </summary>
public class IntensifyBaseController : UIViewController
{
	private object mExtraObject;
    private object mExtraObjectForEquip;
    private string mPetId;

	private IntensifyBaseController mParent;

    public IntensifyBaseController()
    { }

	public object extraObject
	{
		set
		{
			this.mExtraObject = value;
		}
		get
		{
			return this.mExtraObject;
		}
	}

    public object extraObjectForEquip
    {
        set
        {
            this.mExtraObjectForEquip = value;
        }
        get
        {
            return this.mExtraObjectForEquip;
        }
    }

    public string petId
    { 
        set
        {
            this.mPetId = value;
        }
        get
        {
            return this.mPetId;
        }
    }

	public IntensifyBaseController parent
	{
		set
		{
			this.mParent = value;
		}
		get
		{
			return this.mParent;
		}
	}

    /// <summary>
    /// True whenever an item object is set; the equipment object is not checked here.
    /// </summary>
    public bool isVaild
    {
        get
        {
            return this.mExtraObject != null;
        }
    }

    public com.obrevel.xy.modules.player.dto.EquipmentDto equipmentDto
    {
        get
        {
            return mExtraObjectForEquip as com.obrevel.xy.modules.player.dto.EquipmentDto;
        }
    }

    protected void UpdateEquipmentDto(com.obrevel.xy.modules.player.dto.EquipmentDto dto_)
    {
        if (dto_ == null)
        {
            Debug.LogError("dto_ == null!!");
            return;
        }

        // With a parent, the parent chain updates first; control then falls through so this panel
        // also stores the dto and runs its own hook.
        if (this.parent != null)
        {
            this.parent.UpdateEquipmentDto(dto_);
        }
        else
        {
            // Without a pet id the item is a pack item, so the new equipment is also written into
            // its extra field.
            if (string.IsNullOrEmpty(this.petId))
            {
                var packitemDto = this.mExtraObject as cn.gecko.player.msg.PackItemDto;
                packitemDto.extra = dto_;
            }
            else
            {
                this.mExtraObjectForEquip = dto_;
                this.OnEquipmentDtoUpdate();
                // The pet branch returns here after storing and notifying, so the shared lines
                // below do not run twice.
                return;
            }
        }
		this.mExtraObjectForEquip = dto_;
		this.OnEquipmentDtoUpdate();
    }

    protected virtual void OnEquipmentDtoUpdate()
    {
    }

    /// <summary>
    /// Only updates for this panel's pet are taken; with no pet id set, every update is ignored.
    /// </summary>
    private void OnPetDtoUpdated(com.obrevel.xy.modules.pet.dto.PetDto dto_)
    {
        if (dto_ == null || string.IsNullOrEmpty(this.petId) || dto_.id != this.petId)
            return;

        this.DoUpdatePetRecursively(dto_);
    }

    private void DoUpdatePetRecursively(com.obrevel.xy.modules.pet.dto.PetDto dto_)
    {
        this.extraObject = dto_;
    }

	protected virtual void OnDestroy()
    {
        this.parent = null;
        this.extraObject = null;
        this.extraObjectForEquip = null;
        this.petId = null;

        PetDtoNotifyListener.onPetDtoUpdated -= OnPetDtoUpdated;
    }

	protected override void Init()
    {
        base.Init();

        this.extraObject = null;
        this.extraObjectForEquip = null;
        this.petId = null;

        PetDtoNotifyListener.onPetDtoUpdated += OnPetDtoUpdated;
	}

    /// <summary>
    /// With a pet id, returns the pet name wrapped in its quality colour tag, for example
    /// "[colour]name[-]"; otherwise returns the localised pack label.
    /// </summary>
    public string EquipmentTypeName
    {
        get 
        {
            if (!string.IsNullOrEmpty(this.petId))
            {
                var strBuilder = new System.Text.StringBuilder();
                var pdto = this.mExtraObject as com.obrevel.xy.modules.pet.dto.PetDto;
                strBuilder.Append("[");
                strBuilder.Append(AppUtils.GetColorByPetQuality(pdto));
                strBuilder.Append("]");
                strBuilder.Append(pdto.name);
                strBuilder.Append("[-]");
                return strBuilder.ToString();
            }
            return I18nMessagesManager.gettext("背包");
        }
    }
		
}
