/*
 * Base behaviour for one growth hole. It holds the hole id, turns its collider on and off, reads
 * its name and cooldown length from the PetGrowthHole table, and shows a countdown while
 * LingxiBeidouManager runs the hole's cooldown. StartToCharge starts that cooldown with OnUpdate
 * and OnFinished as callbacks, and OnDestroy unregisters them. Subclasses hook in through the
 * virtual Awake, Start, OnDestroy, OnHoldButtonClicked, OnUpdate and OnFinished.
 */
using System;
using UnityEngine;

using com.obrevel.xy.modules.pet.data;

public class LingxiBeidouHole : MonoBehaviour
{
    public UILabel statusLabel;
    public UISprite msgboxBgSprite;
    public UISprite msgbox1Sprite;
    public UILabel holeNameLabel;
    public GameObject particleParent;

    private ParticleSystem mCachedParticleSystem;
    private BoxCollider boxCollider;

    private long mCdTime = 0;

    public delegate void OnOpenedHoleClicked(int holeId_);
    /// <summary>
    /// Assigned by the owning controller when it binds this hole.
    /// </summary>
    public OnOpenedHoleClicked onOpenedHoleClicked;

    public int HoleID { get; set; }

    /// <summary>
    /// disable = true , enable = false 
    /// </summary>
    public bool IsColliderDisable
    {
        get
        {
            // Inverted view of the box collider: true means clicks are off. Awake must have run
            // first, since boxCollider is fetched there.
            return !boxCollider.enabled;
        }
        set
        {
            boxCollider.enabled = !value;
        }
    }

    public long cdTime
    {
        get
        {
            return mCdTime;
        }
    }

    public string HoleName
    {
        get
        {
            // Falls back to the literal text "null" when the table has no row for this id.
            PetGrowthHole dto = DataCache.getDtoByCls<PetGrowthHole>(HoleID);
            if (dto == null)
            {
                return "null";
            }
            return dto.desc;
        }
    }

    public bool isCoolDowning
    {
        get
        {
            return LingxiBeidouManager.Instance.IsCoolDownExist(HoleID);
        }
    }

    #region [processing cool down]
    protected void RegisterCoolDownHandler()
    {
        LingxiBeidouManager.Instance.RegisterCoolDownCallBack(HoleID, OnUpdate, OnFinished);
    }

    protected void UnregisterCoolDownHandler()
    {
        LingxiBeidouManager.Instance.UnregisterCoolDownCallBack(HoleID, OnUpdate, OnFinished);
    }
    #endregion [processing cool down]

    /// <summary>
    /// Reads HoleID, so the id must be set before this runs. With no table row it logs an error and
    /// leaves the cooldown length at 0 and the name label unchanged.
    /// </summary>
    protected void InitPrivate()
    {
        PetGrowthHole dto = DataCache.getDtoByCls<PetGrowthHole>(HoleID);
        if (dto == null)
        {
            UnityEngine.Debug.LogError("curHole == null , hole id = " + HoleID);
            return;
        }
        // Scaled by 1000 before being handed to StartCoolDown; for example, a table value of 3600
        // gives 3600000.
        mCdTime = dto.cdTime * 1000;

        holeNameLabel.text = dto.desc;
    }

    protected virtual void Awake()
    {
		GameDebuger.Log("Base Awake", true);

        boxCollider = GetComponent<BoxCollider>();
    }

    // Use this for initialization
    protected virtual void Start()
    {
    }

    protected virtual void OnDestroy()
    {
		GameDebuger.Log("Unregister the cooldown handler.", true);
        UnregisterCoolDownHandler();
    }

    protected virtual void OnHoldButtonClicked()
    {
    }

    /// <summary>
    /// NGUI sends OnClick to the clicked object, and it is forwarded to the virtual hook for
    /// subclasses.
    /// </summary>
    void OnClick()
    {
        OnHoldButtonClicked();
    }

    public void StartToCharge()
    {
        // The particle effect is stopped only when the manager accepts the cooldown; if no effect
        // was ever created, there is nothing to stop.
        if (LingxiBeidouManager.Instance.StartCoolDown(HoleID, mCdTime, OnUpdate, OnFinished))
        {
            ParticleSystem ps = GetParticleSystem();
            if (ps != null)
            {
                ps.Stop();
            }
        }
    }

    protected void ShowBoxStatusMessage()
    {
        statusLabel.alpha = 1.0f;
        msgboxBgSprite.alpha = 1.0f;
        msgbox1Sprite.alpha = 1.0f;
    }

    protected void HideBoxStatusMessage()
    {
        statusLabel.alpha = 0.0f;
        msgboxBgSprite.alpha = 0.0f;
        msgbox1Sprite.alpha = 0.0f;
    }

    protected virtual void OnUpdate(long remainTime)
    {
        // Shows the remaining milliseconds as hours, minutes and seconds; for example, 3723000
        // becomes 01 : 02 : 03.
        TimeSpan ts = TimeSpan.FromMilliseconds(remainTime);
        statusLabel.text = string.Format(I18nMessagesManager.gettext("[549686]灵气补充中:[-]\n{0:D2} : {1:D2} : {2:D2}"), ts.Hours, ts.Minutes, ts.Seconds);
    }

    protected virtual void OnFinished()
    {
        statusLabel.text = I18nMessagesManager.gettext("灵气充沛");
    }

    /// <summary>
    /// Builds the effect once from the prefab path and caches it; later calls return the cached
    /// system whatever path they pass. Returns null when no particleParent is set.
    /// </summary>
    protected ParticleSystem GetOrCreateParticleSystem(string prefabPath_)
    {
        if (particleParent == null)
        {
            Debug.LogWarning("particleParent == null");
            return null;
        }

        if (mCachedParticleSystem == null)
        {
            GameObject prefab = ResourceLoader.Load(prefabPath_, "prefab", false) as GameObject;
            GameObject go = Utility.AddChild(particleParent, prefab, 0f, 0f, 0f);
            mCachedParticleSystem = go.GetComponentInChildren<ParticleSystem>();
            mCachedParticleSystem.emissionRate = 0.33f;
        }
        return mCachedParticleSystem;
    }

    protected ParticleSystem GetParticleSystem()
    {
        return mCachedParticleSystem;
    }
}
