/*
 * Shows the point buff tied to goods id 1: a countdown label run by a CoolDownManager timer under
 * the fixed key "pointBuff_1", and a pooled glow effect on the icon. UpdateBuff with a dto starts
 * or resets the timer and adds the effect. With null, it blanks the label, cancels the timer and
 * despawns the effect. Clicking shows the goods description when the goods is absent; otherwise it
 * tries to claim the goods once the player's points are below the cap.
 */
using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.goods.dto;
using UnityEngine;

/// <summary>
/// 体力超额变黄
/// </summary>
public class PointBuffItem : MonoBehaviour
{
    /// <summary>
    /// Every PointBuffItem shares this key, so only one point timer key exists.
    /// </summary>
    public static string buffName = "pointBuff_" + 1;

    private long _remainTime = 0;
    private UILabel _remainLbl;

    private GameObject _effectGO;

    public void UpdateBuff(PlayerGoodsDto dto)
    {
        if (_remainLbl == null)
        {
            _remainLbl = transform.Find("Label").GetComponent<UILabel>() as UILabel;
        }

        // A null dto is the stop signal that PlayerUIBuffControl sends when goods id 1 is removed.
        if (dto == null)
        {
            _remainTime = 0;
            WhenTimesUp();
            CoolDownManager.Instance.CancelCoolDown(buffName);
            ResourcePoolManager.Instance.Despawn(_effectGO, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
            _effectGO = null;
        }
        else
        {
            _remainTime = dto.remainTime;
            UpdatePeentoTime();

            // As in BuffItem, a false return from SetupCoolDown falls back to ResetCoolDownTime
            // under the same key.
            if (!CoolDownManager.Instance.SetupCoolDown(buffName, _remainTime, UpdateTime, WhenTimesUp))
            {
                CoolDownManager.Instance.ResetCoolDownTime(buffName, _remainTime);
            }

            AddBuffEffect();
        }
    }

    /// <summary>
    /// The effect loads asynchronously. The null check stops further UpdateBuff calls from adding a
    /// second effect once the first has been attached.
    /// </summary>
    private void AddBuffEffect()
    {
        // 体力buff添加特效
        if (_effectGO != null)
        {
            return;
        }

        // 体力buff图标添加背光特效
        string buffEffect = "Common/Eff_game/eff_UI_IconEffects_018";
        ResourcePoolManager.Instance.Spawn("ArtResources/Prefabs/Effect/" + buffEffect, (UnityEngine.Object inst) =>
        {
            GameObject effectGO = inst as GameObject;
            if (effectGO == null)
            {
                return;
            }

            // The loaded effect is parented under this icon and scaled by 7 when it carries a
            // ParticleScaler.
            _effectGO = Utility.AddPoolChild(gameObject, effectGO, 0, 0, -1);
            float scaleMulti = 7;
            ParticleScaler scaler = _effectGO.GetComponent<ParticleScaler>();
            if (scaler != null)
            {
                scaler.SetscaleMultiple(scaleMulti);
            }
        }, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
    }

    private void UpdateTime(long remainTime)
    {
        _remainTime = remainTime;
        UpdatePeentoTime();
    }
    private void WhenTimesUp()
    {
        // When time is up the label is blanked, whereas BuffItem shows "0s".
        _remainLbl.text = string.Empty;
    }

    private int ChangeSToM(long sCount)
    {
        int temp = 0;
        temp = (int)(sCount / (60 * 1000));
        if (temp == 0)
        {
            return 0;
        }
        return temp;
    }

    /// <summary>
    /// Uses the same formatting as BuffItem: 125000 ms reads "2m", 45500 ms reads "45s", and 1000
    /// ms or less leaves the text unchanged.
    /// </summary>
    private void UpdatePeentoTime()
    {
        if (_remainTime > 60 * 1000)
        {
            if (ChangeSToM(_remainTime) == 0)
            {
                _remainLbl.text = "60s";
            }
            else
            {
                _remainLbl.text = ChangeSToM(_remainTime) + "m";
            }
        }
        else if (_remainTime > 1000 && _remainTime <= 60 * 1000)
        {
            int i = (int)(_remainTime / 1000);
            _remainLbl.text = i + "s";
        }
        else { }
    }

    private void OnDestroy()
    {
    }

    private void OnClick()
    {
        //点击状态提示
        PlayerGoodsDto pointGoodsDto = PlayerGoodsModel.Instance.GetPlayerGoodsDto(1);
        if (pointGoodsDto == null)
        {
            Goods goods = DataCache.getDtoByCls<Goods>(1);
            if (goods != null)
            {
                TipManager.AddWhiteTip(goods.description);
            }
            return;
        }

        // The cap is the grade's maxPoint plus the VIP bonus when a VIP record exists. For
        // example, maxPoint 200 with appendPlayerPoint 50 gives 250, and a current point total of
        // 250 or more blocks the claim.
        int totalPoint = PlayerModel.Instance.GetPlayer().expGrade.maxPoint;
        if (PlayerModel.Instance.GetVip() != null && PlayerModel.Instance.GetVip().vip != null)
        {
            totalPoint += PlayerModel.Instance.GetVip().vip.appendPlayerPoint;
        }
        if (PlayerModel.Instance.GetWealth().point >= totalPoint)
        {
            TipManager.AddWhiteTip(I18nMessagesManager.gettext("您的体力已满，不能领取"));
            return;
        }

        // On success the goods dto is removed from PlayerGoodsModel; no failure handler is passed.
        ServiceRequestAction.requestServer(com.obrevel.xy.services.GoodsService.receive(pointGoodsDto.id), string.Empty,
            (cn.gecko.broadcast.GeneralResponse e) =>
            {
                PlayerGoodsModel.Instance.RemoveGoodsDto(pointGoodsDto.id);
            },
            null, null, null, null);
    }
}
