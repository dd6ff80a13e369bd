/*
 * Draws one pet cell of the handbook grid from PetId and the HasMet, HasOwned and IsNew flags set
 * from outside; UpdateView first runs in Start. A pet not yet met shows a placeholder face with
 * its collider off, so the cell cannot be clicked. A met pet shows its own icon when the atlas has
 * one, plus a quality frame, and stays grey until owned. When activated, a new cell clears its
 * mark and redraws before reporting its pet id.
 */
using UnityEngine;

public class PetHandBookItem : MonoBehaviour
{
    public delegate void OnPetItemSelected(int petId_);

    public PetHandBookItem.OnPetItemSelected onPetItemSelected = null;
    #region Inspector settings
    public UISprite _newSprite;
    public UISprite _petIconSprite;
	public UISprite _qualitySprite;
    #endregion

    #region Properties

    public int PetId
    {
        get;
        set;
    }

    public bool HasMet
    {
        get;
        set;
    }

    public bool HasOwned
    {
        get;
        set;
    }

    public bool IsNew
    {
        get;
        set;
    }

    private BoxCollider mCollider = null;

    #endregion

    #region Unity lifecycle

    void Awake()
    {
        // The collider may be missing; UpdateView checks for null before it toggles it.
        this.mCollider = base.GetComponent<BoxCollider>();
    }

    void Start()
    {
        this.UpdateView();
    }

    #endregion

    #region Public methods
    
    public void UpdateView()
    {
        if (!HasMet)
        {
            this._newSprite.alpha = 0;
            this._petIconSprite.spriteName = "face_nothing";
            this._petIconSprite.color = new Color(1, 1, 1, 1);
			if (this.mCollider != null)
			{
				this.mCollider.enabled = false;
			}
			this._qualitySprite.gameObject.SetActive(false);
        }
        else
        {
			if (this.mCollider != null)
			{
				this.mCollider.enabled = true;
			}
			this._newSprite.alpha = IsNew ? 1.0f : 0f;
            string spriteName = PetId.ToString();
            // Looks up a sprite named after the pet id (PetId 1024 needs "1024"); when it is
            // missing, the code logs a message and falls back to the placeholder face.
            UIAtlas.Sprite ac = this._petIconSprite.atlas.GetSprite(spriteName);
            if (ac == null)
                Debug.Log(spriteName + " is not existed !");
            this._petIconSprite.spriteName = ac == null ? "face_nothing" : spriteName;
			this._petIconSprite.transform.localScale = new Vector3(48 , 48 , 1);


			com.obrevel.xy.modules.pet.data.Pet pet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(this.PetId);

			
			this._qualitySprite.gameObject.SetActive(true);
			this._qualitySprite.spriteName = GetPetQuality(pet);
			this._qualitySprite.transform.localScale = new Vector3(48 , 48 , 1);

			if (!HasOwned)
            {
                // A pet that has been met but not owned gets a grey tint of 60/255 on each colour
                // channel.
                this._petIconSprite.color = new Color(60f / 255f, 60f / 255f, 60f / 255f, 1);
            }
            else
            {
                this._petIconSprite.color = new Color(1, 1, 1, 1);
            }
        }
    }

	//根据等级/境界获得对应img图片的地址
	private string GetPetQuality(com.obrevel.xy.modules.pet.data.Pet pet)
	{
		// Bounds are checked in ascending order, so the first one that holds wins: level 5 gives
		// ItemQuality_3, and initCultivationId 10 gives ItemQuality_5.
		if(pet.variety == 0)
		{
			if(pet.level <= 1 )  //0-1 为白品 (白)
			{
				return "ItemQuality_1";
			}
			if(pet.level <= 4 )   //2-4 为绿品 (绿)
			{
				return "ItemQuality_2";
			}
			if(pet.level <= 5 )   //5 为蓝品 (蓝)
			{
				return "ItemQuality_3";
			}
			if(pet.level <= 6 )   //6 为紫品 （紫）
			{
				return "ItemQuality_4";
			}
			if(pet.level <= 8 )   //7-8 为橙品 （橙）
			{
				return "ItemQuality_5";
			}
			return "ItemQuality_6";
		}else
		{
			if(pet.initCultivationId <= 3)    //1-3 为绿品 (绿)
			{
				return "ItemQuality_2";
			}
			if(pet.initCultivationId <= 6 )    //4-6 为蓝品 (蓝)
			{
				return "ItemQuality_3";
			}
			if(pet.initCultivationId <= 9 )    //7-9 为紫品 （紫）
			{
				return "ItemQuality_4";
			}
			if(pet.initCultivationId <= 12 )     //10-12 为橙品 （橙）
			{
				return "ItemQuality_5";
			}
			if(pet.initCultivationId <= 15 )     //13-15 为金品 （金）
			{
				return "ItemQuality_6";
			}
			return "ItemQuality_7";  // 16 为 红品 （红）
		}
	}

    /// <summary>
    /// Ignores deactivation; IsNew is cleared and the cell redrawn before the delegate runs, so the
    /// new mark is already gone when the selection is reported.
    /// </summary>
    void OnActivateDelegate(bool isActivate_)
    {
        if (isActivate_)
        {
            if (IsNew)
            {
                IsNew = false;
                UpdateView();
            }
            if (this.onPetItemSelected != null)
            {
                this.onPetItemSelected(PetId);
            }
        }
    }

    #endregion
}
