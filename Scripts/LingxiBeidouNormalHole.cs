using UnityEngine;
using com.obrevel.xy.modules.pet.data;

/// <summary>
/// One of the seven normal slots. A slot is opened (its aura is full or refilling), can be opened
/// (its previous hole is open, a click offers to buy it) or locked (a click tells which hole to
/// open first). The aura glow plays while the slot is open and not cooling down.
/// </summary>
public class LingxiBeidouNormalHole : LingxiBeidouHole
{
    private const string AURA_EFFECT_PATH = "Common/Eff_game/eff_UI_IconEffects_009";

    public delegate void OnOpenPetGrowthHole(int holeId_);
    public OnOpenPetGrowthHole onOpenPetGrowthHole;

    protected override void Start()
    {
        if (HoleID <= 0)
        {
            Debug.LogError("HoleID <= 0");
            return;
        }

        base.Start();
        InitPrivate();
        RefreshStatus();

        RegisterCoolDownHandler();
        LingxiBeidouManager.Instance.onGrowthsChanged += RefreshStatus;
    }

    protected override void OnDestroy()
    {
        LingxiBeidouManager.Instance.onGrowthsChanged -= RefreshStatus;
        base.OnDestroy();
    }

    public bool isOpened
    {
        get
        {
            return LingxiBeidouManager.Instance.IsHoleOpened(HoleID);
        }
    }

    /// <summary>
    /// The first hole of the chain (no previous hole) or one whose previous hole is open.
    /// </summary>
    public bool canOpen
    {
        get
        {
            PetGrowthHole dto = DataCache.getDtoByCls<PetGrowthHole>(HoleID);
            return dto != null && (dto.preHoleId <= 0 || LingxiBeidouManager.Instance.IsHoleOpened(dto.preHoleId));
        }
    }

    public void RefreshStatus()
    {
        if (isOpened)
        {
            holeNameLabel.color = Color.white;
            ShowBoxStatusMessage();
            if (isCoolDowning)
            {
                OnUpdate(LingxiBeidouManager.Instance.GetRemainTime(HoleID));
                StopAura();
            }
            else
            {
                OnFinished();
            }
        }
        else if (canOpen)
        {
            holeNameLabel.color = Color.white;
            ShowBoxStatusMessage();
            statusLabel.text = I18nMessagesManager.gettext("点击开启");
            StopAura();
        }
        else
        {
            holeNameLabel.color = Color.gray;
            HideBoxStatusMessage();
            StopAura();
        }
    }

    protected override void OnFinished()
    {
        base.OnFinished();
        if (isOpened)
        {
            ParticleSystem ps = GetOrCreateParticleSystem(AURA_EFFECT_PATH);
            if (ps != null)
            {
                ps.Play();
            }
        }
    }

    private void StopAura()
    {
        ParticleSystem ps = GetParticleSystem();
        if (ps != null)
        {
            ps.Stop();
        }
    }

    protected override void OnHoldButtonClicked()
    {
        if (isOpened)
        {
            if (onOpenedHoleClicked != null)
            {
                onOpenedHoleClicked(HoleID);
            }
            return;
        }
        if (canOpen)
        {
            if (onOpenPetGrowthHole != null)
            {
                onOpenPetGrowthHole(HoleID);
            }
            return;
        }
        PetGrowthHole dto = DataCache.getDtoByCls<PetGrowthHole>(HoleID);
        PetGrowthHole preHole = dto != null ? DataCache.getDtoByCls<PetGrowthHole>(dto.preHoleId) : null;
        if (preHole != null)
        {
            TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext("需要先开启{0}"), preHole.desc));
        }
    }
}
